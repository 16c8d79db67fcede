/*
 * Moves a rigidbody back and forth with DOTween without end, between offsets from its starting
 * position. With a StartDestination set, it first moves there and then loops between that point
 * and Destination.
 */
using DG.Tweening;
using UnityEngine;

public class MovingRigidBody : MonoBehaviour
{
    private Rigidbody2D m_RigidBody;

    private Vector3 m_OriginalPosition;
    public Vector3 Destination;
    public Vector3 StartDestination;
    public float Duration;
    public Ease Ease = Ease.InOutSine;

    // Start is called before the first frame update
    void Start()
    {
        if (m_RigidBody == null)
        {
            m_RigidBody = GetComponent<Rigidbody2D>();
        }

        m_OriginalPosition = m_RigidBody.transform.localPosition;

        StartMoving();
    }

    public void StartMoving()
    {
        // Inverting FreezePositionX sets every other constraint flag, which freezes Y position and
        // rotation.
        m_RigidBody.constraints = ~RigidbodyConstraints2D.FreezePositionX;

        // Offsets shorter than about 0.32 units count as having no start point.
        if (StartDestination.sqrMagnitude < 0.1f)
        {
            m_RigidBody.DOMove(Destination, Duration).SetRelative().SetLoops(-1, LoopType.Yoyo).SetEase(Ease);
        }
        else
        {
            // The first leg's time is Duration scaled by its share of the loop length; for
            // example, StartDestination (1,0), Destination (3,0) and Duration 2 give 1 second.
            float duration = Mathf.Lerp(0.0f, Duration, StartDestination.magnitude / (Destination - StartDestination).magnitude);

            // Destination becomes a world position here because firstMoveComplete moves without
            // SetRelative.
            Destination = this.transform.position + Destination;
            m_RigidBody.DOMove(StartDestination, duration).SetRelative().SetEase(Ease).OnComplete(firstMoveComplete);
        }
    }

    private void firstMoveComplete()
    {
        m_RigidBody.DOMove(Destination, Duration).SetLoops(-1, LoopType.Yoyo).SetEase(Ease);
    }

    private void OnDrawGizmosSelected()
    {
        if (!Application.isPlaying)
        {
            Gizmos.color = Color.red;
            Gizmos.DrawWireSphere(this.transform.position + StartDestination, 0.1f);

            Gizmos.color = Color.yellow;
            Gizmos.DrawWireSphere(this.transform.position + Destination, 0.1f);

            Gizmos.DrawLine(this.transform.position + StartDestination, this.transform.position + Destination);
        }
    }
}
