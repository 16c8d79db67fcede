/*
 * Marks the target a ball must reach. A ball entering its trigger raises GoalPickUpListeners. On a
 * won game it turns on particles, drives its body away along its own rotation and spins both
 * wheels without end.
 */
using DG.Tweening;
using UnityEngine;

public class Goal : MonoBehaviour
{
    [System.Serializable]
    public class GameWinAnimationData
    {
        public float Velocity;
        public Transform Wheel01;
        public Transform Wheel02;
        public float WheelTime;
        public ParticleSystem GameWinParticles;
    }

    public delegate void GoalPickUpListener(Goal i_Goal);
    /// <summary>
    /// The empty default delegate lets the event be raised with no subscribers and no null check.
    /// </summary>
    public static event GoalPickUpListener GoalPickUpListeners = delegate (Goal a) { };

    public GameWinAnimationData GameWinAnimation;

    // Start is called before the first frame update
    void Start()
    {
        MKGameDataManager.Instance.GameOverListeners += gameOverCallback;
    }

    private void OnDestroy()
    {
        MKGameDataManager.Instance.GameOverListeners -= gameOverCallback;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Ball"))
        {
            GoalPickUpListeners(this);
        }
    }

    void winAction()
    {
        GameWinAnimation.GameWinParticles.gameObject.SetActive(true);

        Vector2 direction = new Vector2(Mathf.Cos(Mathf.Deg2Rad * transform.eulerAngles.z), 
            Mathf.Sin(Mathf.Deg2Rad * transform.eulerAngles.z));

        // A positive x scale reverses the direction, so an unmirrored goal leaves along its
        // negative rotated x axis.
        if (transform.localScale.x > 0)
        {
            direction.x = -direction.x;
            direction.y = -direction.y;
        }

        // Travelling 100 units over 100 / Velocity seconds keeps the speed at Velocity; for
        // example, Velocity 20 gives a 5 second move.
        float moveDist = 100;

        GetComponent<Rigidbody2D>()
            .DOMove(new Vector2(transform.position.x + direction.x * moveDist,
            transform.position.y + direction.y * moveDist), moveDist / GameWinAnimation.Velocity);

        // Incremental loops add another 360 degrees each cycle, so the wheel keeps turning.
        GameWinAnimation.Wheel01.DOLocalRotate(new Vector3(0, 0, 360), GameWinAnimation.WheelTime, RotateMode.FastBeyond360).SetLoops(-1, LoopType.Incremental);
        GameWinAnimation.Wheel02.DOLocalRotate(new Vector3(0, 0, 360), GameWinAnimation.WheelTime, RotateMode.FastBeyond360).SetLoops(-1, LoopType.Incremental);
    }

    private void gameOverCallback(bool i_IsGameWin)
    {
        if (i_IsGameWin)
        {
            winAction();
        }
    }
}
