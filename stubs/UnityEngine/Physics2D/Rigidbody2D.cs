// Stand-in for UnityEngine.Rigidbody2D and its enums, with no collision detection.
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
        FreezePositionY = 2
    }

    public class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType { get; set; } = RigidbodyType2D.Dynamic;
        public RigidbodyConstraints2D constraints { get; set; }
        public Vector2 velocity { get; set; }

        // Setting it keeps the transform's z.
        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        // Degrees about z.
        public float rotation
        {
            get { return transform.eulerAngles.z; }
            set
            {
                Vector3 t_Euler = transform.eulerAngles;
                transform.rotation = Quaternion.Euler(t_Euler.x, t_Euler.y, value);
            }
        }

        // The stand-in's own, after FixedUpdate: a Dynamic body falls (frozen axes keep no speed); all but
        // Static ones move.
        internal void Step(float i_DeltaTime)
        {
            if (bodyType == RigidbodyType2D.Static)
            {
                return;
            }

            if (bodyType == RigidbodyType2D.Dynamic)
            {
                Vector2 t_Velocity = velocity + Physics2D.gravity * i_DeltaTime;
                if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0)
                {
                    t_Velocity.x = 0;
                }
                if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0)
                {
                    t_Velocity.y = 0;
                }
                velocity = t_Velocity;
            }

            position += velocity * i_DeltaTime;
        }
    }
}
