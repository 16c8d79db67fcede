// Stand-in for UnityEngine.Collider2D, BoxCollider2D and CircleCollider2D: shapes as data (the host
// reports contacts; Physics2D.RaycastAll reads the circles).
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        [SerializeField] private bool m_IsTrigger;
        [SerializeField] private Vector2 m_Offset;

        public bool isTrigger
        {
            get { return m_IsTrigger; }
            set { m_IsTrigger = value; }
        }

        // The shape's centre from the transform's position.
        public Vector2 offset
        {
            get { return m_Offset; }
            set { m_Offset = value; }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        [SerializeField] private Vector2 m_Size = new Vector2(1, 1);

        public Vector2 size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }
    }

    public class CircleCollider2D : Collider2D
    {
        [SerializeField] private float m_Radius = 0.5f;

        public float radius
        {
            get { return m_Radius; }
            set { m_Radius = value; }
        }
    }
}
