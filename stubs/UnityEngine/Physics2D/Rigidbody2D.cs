// Stand-in for UnityEngine.Rigidbody2D and its enums: a body that falls and moves by its velocity,
// with no collision detection (the host reports contacts).
using System;

namespace UnityEngine
{
    public enum RigidbodyType2D
    {
        Dynamic,
        Kinematic,
        Static
    }

    [Flags]
    public enum RigidbodyConstraints2D
    {
        None = 0,
        FreezePositionX = 1,
        FreezePositionY = 2,
        FreezeRotation = 4,
        FreezeAll = FreezePositionX | FreezePositionY | FreezeRotation
    }

    public class Rigidbody2D : Component
    {
        [SerializeField] private RigidbodyType2D m_BodyType = RigidbodyType2D.Dynamic;
        [SerializeField] private RigidbodyConstraints2D m_Constraints = RigidbodyConstraints2D.None;
        private Vector2 m_Velocity;

        public RigidbodyType2D bodyType
        {
            get { return m_BodyType; }
            set { m_BodyType = value; }
        }

        public RigidbodyConstraints2D constraints
        {
            get { return m_Constraints; }
            set { m_Constraints = value; }
        }

        public Vector2 velocity
        {
            get { return m_Velocity; }
            set { m_Velocity = value; }
        }

        // The transform's position; setting it keeps the transform's z.
        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        // Degrees about z, read from and written to the transform.
        public float rotation
        {
            get { return transform.eulerAngles.z; }
            set
            {
                Vector3 t_Euler = transform.eulerAngles;
                transform.rotation = Quaternion.Euler(t_Euler.x, t_Euler.y, value);
            }
        }

        // The stand-in's own: the frame loop calls it right after FixedUpdate. A Dynamic body gains
        // gravity (its frozen axes keep no speed); every body that is not Static moves by its velocity.
        internal void Step(float i_DeltaTime)
        {
            if (m_BodyType == RigidbodyType2D.Static)
            {
                return;
            }

            if (m_BodyType == RigidbodyType2D.Dynamic)
            {
                m_Velocity += Physics2D.gravity * i_DeltaTime;
                if ((m_Constraints & RigidbodyConstraints2D.FreezePositionX) != 0)
                {
                    m_Velocity.x = 0;
                }
                if ((m_Constraints & RigidbodyConstraints2D.FreezePositionY) != 0)
                {
                    m_Velocity.y = 0;
                }
            }

            position += m_Velocity * i_DeltaTime;
        }
    }
}
