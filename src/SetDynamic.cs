/*
 * Holds its body kinematic and still until any line finishes drawing, then makes it dynamic so
 * physics takes over. Later finishes change nothing because the body is already dynamic.
 */
using UnityEngine;

public class SetDynamic : MonoBehaviour
{
    private Rigidbody2D m_Rigidbody;

    // Start is called before the first frame update
    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody2D>();
        m_Rigidbody.bodyType = RigidbodyType2D.Kinematic;
        m_Rigidbody.velocity = Vector3.zero;

        Line.LineFinishDrawListeners += lineFinishDrawCallback;
    }

    private void OnDestroy()
    {
        Line.LineFinishDrawListeners -= lineFinishDrawCallback;
    }

    private void lineFinishDrawCallback(Line i_Line)
    {
        if (m_Rigidbody.bodyType == RigidbodyType2D.Kinematic)
        {
            m_Rigidbody.bodyType = RigidbodyType2D.Dynamic;
        }
    }
}
