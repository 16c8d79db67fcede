/*
 * Shows a hint: a line without active colliders that a hand draws again and again from its lower
 * end to its upper end. It appears only after HelpId finished lines have counted it down to zero,
 * and until then it sits parked at x 999. Once shown, it removes itself when another line spawns.
 */
using DG.Tweening;
using UnityEngine;

public class LineHelp : Line
{
    public float Velocity;
    public int HelpId;

    private Vector3 m_OriginHandPosition;
    private Vector3 m_OriginPosition;
    Sequence m_HandMoverTween;

    protected override void start()
    {
        // Swapping the ends makes the lower one the origin, so the hand always draws upward.
        if (Right.position.y > transform.position.y)
        {
            Vector3 temp = transform.position;
            transform.position = Right.position;
            Right.position = temp;
        }

        Collider2D[] colliders = GetComponents<Collider2D>();
        foreach (Collider2D collider in colliders)
        {
            collider.enabled = false;
        }

        m_OriginPosition = transform.position;

        // Marking the line prepared makes the base start skip its subscription and hide the hand,
        // so the hand is reactivated below.
        IsPreparedLine = true;
        base.start();
        transform.position = new Vector3(999, 0, 0);

        if (Hand != null)
        {
            Hand.gameObject.SetActive(true);
        }

        if (HelpId == 0)
        {
            startMove();
        }

        Level.LineSpawnedListeners += lineSpawnedCallback;

        LineFinishDrawListeners += lineFinishDrawCallback;
    }

    protected override void onDestroy()
    {
        base.onDestroy();

        if (m_HandMoverTween != null)
        {
            // Killing the sequence stops its OnComplete from restarting the movement on a
            // destroyed object.
            m_HandMoverTween.Kill();
        }

        Level.LineSpawnedListeners -= lineSpawnedCallback;
        LineFinishDrawListeners -= lineFinishDrawCallback;
    }

    private void LateUpdate()
    {
        if (HelpId == 0)
        {
            // While the hint is shown, the line is rebuilt each frame to follow the hand.
            CreateLine(Hand.transform.position);
            Hand.transform.rotation = Quaternion.identity;
        }
    }

    private void startMove()
    {
        if (this.gameObject != null && this.gameObject.activeSelf)
        {
            transform.position = m_OriginPosition;

            m_OriginHandPosition = Right.position;
            Hand.transform.position = transform.position;

            m_HandMoverTween = DOTween.Sequence();
            m_HandMoverTween
                .Append(Hand.transform.DOMove(m_OriginHandPosition, (Hand.transform.position - m_OriginHandPosition).magnitude / Velocity))
                .AppendInterval(1)
                .OnComplete(startMove);
        }
    }

    private void lineSpawnedCallback(Line i_Line)
    {
        if (i_Line.gameObject.GetInstanceID() != this.gameObject.GetInstanceID() && HelpId <= 0)
        {
            Destroy(this.gameObject);
        }
    }

    protected override void lineFinishDrawCallback(Line i_Line)
    {
        // Each finished line counts HelpId down; for example, HelpId 2 starts the hint after the
        // second finished line.
        HelpId--;

        if (HelpId == 0)
        {
            startMove();
        }
    }
}
