// Stand-in for UnityEngine.Collision2D and ContactPoint2D: what OnCollisionEnter2D receives about
// the other body of a contact.
namespace UnityEngine
{
    public struct ContactPoint2D
    {
        private Vector2 m_Point;

        internal ContactPoint2D(Vector2 i_Point)
        {
            m_Point = i_Point;
        }

        public Vector2 point { get { return m_Point; } }
    }

    public class Collision2D
    {
        private Collider2D m_Collider;
        private ContactPoint2D[] m_Contacts;

        // The stand-in's own, for the host that reports a contact: the other object's collider and
        // the one point where the two touch.
        public Collision2D(Collider2D i_Collider, Vector2 i_Point)
        {
            m_Collider = i_Collider;
            m_Contacts = new ContactPoint2D[] { new ContactPoint2D(i_Point) };
        }

        // The other object, the one whose collider this is.
        public GameObject gameObject { get { return m_Collider.gameObject; } }
        public Collider2D collider { get { return m_Collider; } }
        public ContactPoint2D[] contacts { get { return m_Contacts; } }
        public int contactCount { get { return m_Contacts.Length; } }
    }
}
