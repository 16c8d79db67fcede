/*
 * Draws a line segment from this object's position to an end point. While the line is unfinished,
 * touch or a held left mouse button stretches it to the pointer each frame, and release finishes
 * it and raises LineFinishDrawListeners. Other unprepared lines react to that event by destroying
 * themselves. A dynamic body that hits the line has its speed reset, spawns an effect and raises
 * LineHitBallListeners, and the line is then destroyed or shrunk away as configured. CreateLine
 * lays out the collider, sprite, rotation, Right and Hand.
 */
using DG.Tweening;
using UnityEngine;

public class Line : MonoBehaviour
{
    public enum HideType
    {
        Destroy,
        HideAnimation
    }

    public delegate void LineFinishDrawListener(Line i_Line);
    public static event LineFinishDrawListener LineFinishDrawListeners = delegate (Line a) { };

    public delegate void LineHitBallListener(Line i_Line, GameObject i_Ball);
    public static event LineHitBallListener LineHitBallListeners = delegate (Line a, GameObject b) { };

    public Transform Left;
    public Transform Right;
    public SpriteRenderer LineSprite;

    public bool IsPreparedLine;

    public Transform Hand;
    private bool m_IsFinishDraw = false;

    private BoxCollider2D m_BoxCollider;


    // Start is called before the first frame update
    void Start()
    {
        start();
    }

    protected virtual void start()
    {
        m_BoxCollider = GetComponent<BoxCollider2D>();
        m_IsFinishDraw = false;
        
        if (IsPreparedLine == false)
        {
            // Only unprepared lines subscribe, so a newly finished line removes earlier unprepared
            // lines but leaves prepared ones.
            LineFinishDrawListeners += lineFinishDrawCallback;
            m_IsFinishDraw = false;
        }
        else
        {
            m_IsFinishDraw = true;

            if (Hand != null)
            {
                Hand.gameObject.SetActive(false);
            }
        }

        // Calling Update here lays out or finishes the line on the frame it starts.
        Update();
    }

    private void OnDestroy()
    {
        onDestroy();
    }

    protected virtual void onDestroy()
    {
        LineFinishDrawListeners -= lineFinishDrawCallback;
    }

    // Update is called once per frame
    void Update()
    {
        if (m_IsFinishDraw == false)
        {
            // The first frame with neither touch nor the left button held finishes the line.
            if (Input.touchCount > 0 || Input.GetMouseButton(0))
            {
                Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                mousePos.z = 0;

                CreateLine(mousePos);
            }
            else
            {
                lineDrawFinish();
            }
        }
    }

    public void CreateLine(Vector3 i_Position)
    {
        if (m_BoxCollider == null)
        {
            m_BoxCollider = GetComponent<BoxCollider2D>();
        }

        Vector3 diff = (i_Position - transform.position);

        float length = diff.magnitude;
        Vector2 collierHitDir = diff;

        var hit2ds = Physics2D.RaycastAll(transform.position, collierHitDir, length);
        collierHitDir.Normalize();

        foreach (var hit2d in hit2ds)
        {
            if (hit2d.collider != null && hit2d.collider.CompareTag("Ball"))
            {
                // A ball on the path pulls the end point 0.2 units back from the hit along the
                // ray, so the line stops short of it; for example, origin (0,0) and a hit at (3,0)
                // give an end at (2.8,0).
                float extraRedius = -0.2f;
                i_Position.x = hit2d.point.x + collierHitDir.x * extraRedius;
                i_Position.y = hit2d.point.y + collierHitDir.y * extraRedius;

                diff = (i_Position - transform.position);
                length = diff.magnitude;

                break;
            }
        }

        // A line shorter than MinLength is replaced by a horizontal line of MinLength pointing
        // right, wherever the pointer was.
        if (length < GameConfiguration.Instance.LineData.MinLength)
        {
            length = GameConfiguration.Instance.LineData.MinLength;

            diff.x = 1;
            diff.y = 0;
            diff *= length;

            i_Position.x = transform.position.x + diff.x;
            i_Position.y = transform.position.y + diff.y;
        }

        if (m_BoxCollider != null)
        {
            m_BoxCollider.size = new Vector2(length, GameConfiguration.Instance.LineData.Width);
            // Offsetting by half the length makes the collider span from the pivot to the end
            // point instead of centring on the pivot.
            m_BoxCollider.offset = new Vector2(m_BoxCollider.size.x * 0.5f, 0);
        }

        Vector2 spriteSize = LineSprite.GetSpriteSizeUint();
        // Dividing by the sprite's size stretches it to the world length and configured width, and
        // half-length placement centres it on the segment.
        LineSprite.transform.localScale = new Vector3(length / spriteSize.x, GameConfiguration.Instance.LineData.Width / spriteSize.y, 1);
        LineSprite.transform.localPosition = new Vector3(length * 0.5f, 0, 0);

        // Vector3.Angle is unsigned (0 to 180), so the sign comes from diff.y; for example, diff
        // (0,-1) gives 90, which becomes -90.
        transform.rotation = Quaternion.Euler(0, 0, diff.y >= 0 ? Vector3.Angle(diff, Vector3.right) : -Vector3.Angle(diff, Vector3.right));

        Right.position = i_Position;

        if (Hand != null)
        {
            Hand.position = i_Position;
            Hand.rotation = Quaternion.identity;
        }
    }

    private void lineDrawFinish()
    {
        m_IsFinishDraw = true;
        LineFinishDrawListeners(this);

        if (Hand != null)
        {
            Hand.gameObject.SetActive(false);
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        Rigidbody2D rb = collision.gameObject.GetComponent<Rigidbody2D>();

        // Only dynamic bodies count as hits, and a hit during drawing finishes the line first.
        if (rb != null && rb.bodyType == RigidbodyType2D.Dynamic)
        {
            if (m_IsFinishDraw == false)
            {
                lineDrawFinish();
            }
            
            Vector2 direction = rb.velocity;
            // The body keeps its direction but takes the configured speed; a near-zero velocity
            // normalizes to zero and stays still.
            direction.Normalize();
            Debug.Log(direction);

            direction *= GameConfiguration.Instance.LineData.HitVelocity.GetVeloctiy();
            rb.velocity = direction;

            LineHitBallListeners(this, collision.gameObject);
            
            MKAudioManager.Instance.PlaySound("LineHit");

            //  Instantiate FX
            Vector2 hitPoint = new Vector2();
            // The effect sits at the mean of the contact points, rotated to face from there toward
            // the hit body's centre.
            for (int i = 0; i < collision.contactCount; i++)
            {
                hitPoint += collision.contacts[i].point;
            }
            hitPoint /= collision.contactCount;

            Vector2 normal = new Vector2(collision.gameObject.transform.position.x, collision.gameObject.transform.position.y) - hitPoint;

            Instantiate(
            GameConfiguration.Instance.LineData.LineHitPrefab, 
            hitPoint, 
            Quaternion.Euler(0, 0, Mathf.Atan2(normal.y, normal.x) * Mathf.Rad2Deg), 
            transform.parent
            );

            switch (GameConfiguration.Instance.LineData.HideType)
            {
                case HideType.Destroy:
                    Destroy(this.gameObject);

                    break;

                case HideType.HideAnimation:
                    // Disabling the collider stops further hits while the ends animate.
                    if (m_BoxCollider != null)
                    {
                        m_BoxCollider.enabled = false;
                    }

                    Vector3 destination = (Left.position + Right.position) * 0.5f;
                    // Both ends reach the midpoint together at HideAnimationVelocity; for example,
                    // a 4-unit line at velocity 8 takes 0.25 seconds.
                    float durations = (Left.position - destination).magnitude / GameConfiguration.Instance.LineData.HideAnimationVelocity;

                    Left.DOMove(destination, durations);
                    Right.DOMove(destination, durations).OnUpdate(HideAnimationUpdate).OnComplete(HideAnimationStep01Finish);
                    break;
            }
        }
    }

    protected virtual void lineFinishDrawCallback(Line i_Line)
    {
        // Comparing instance IDs skips the line that just finished, so every other subscribed line
        // is destroyed.
        if (i_Line.gameObject.GetInstanceID() != this.gameObject.GetInstanceID())
        {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Rescales the sprite to the current gap between the ends on each tween frame.
    /// </summary>
    private void HideAnimationUpdate()
    {
        Vector2 spriteSize = LineSprite.GetSpriteSizeUint();

        LineSprite.transform.localScale = new Vector3((Left.position - Right.position).magnitude / spriteSize.x, 
            GameConfiguration.Instance.LineData.Width / spriteSize.y, 1);
    }

    private void HideAnimationStep01Finish()
    {
        LineSprite.gameObject.SetActive(false);

        // The second step shrinks both ends to nothing over 0.2 seconds and then destroys the
        // object.
        float durations = 0.2f;
        Left.DOScale(0, durations);
        Right.DOScale(0, durations).OnComplete(HideAnimationStep02Finish);
    }

    private void HideAnimationStep02Finish()
    {
        Destroy(this.gameObject);
    }
}
