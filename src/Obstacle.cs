/*
 * Raises BallHitListeners whenever an object tagged Ball touches it, through either a solid
 * collision or a trigger, so both kinds of collider report hits.
 */
using UnityEngine;

public class Obstacle : MonoBehaviour
{
    public delegate void BallHitListener(Obstacle i_Obstacle, GameObject i_Ball);
    public static event BallHitListener BallHitListeners = delegate (Obstacle a, GameObject b) { };

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // The tag is checked on the other collider, and the event passes that collider's game
        // object.
        if (collision.collider.CompareTag("Ball"))
        {
            BallHitListeners(this, collision.gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Ball"))
        {
            BallHitListeners(this, collision.gameObject);
        }
    }
}
