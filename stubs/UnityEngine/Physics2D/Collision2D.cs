// Stand-in for UnityEngine.Collision2D and ContactPoint2D.
namespace UnityEngine
{
    public struct ContactPoint2D
    {
        internal ContactPoint2D(Vector2 i_Point)
        {
            point = i_Point;
        }

        public Vector2 point { get; }
    }

    public class Collision2D
    {
        // The stand-in's own, for the host: the other's collider and the point of contact.
        public Collision2D(Collider2D i_Collider, Vector2 i_Point)
        {
            collider = i_Collider;
            contacts = new ContactPoint2D[] { new ContactPoint2D(i_Point) };
        }

        public GameObject gameObject { get { return collider.gameObject; } }
        public Collider2D collider { get; }
        public ContactPoint2D[] contacts { get; }
        public int contactCount { get { return contacts.Length; } }
    }
}
