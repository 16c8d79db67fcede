// Stand-in for UnityEngine's Camera: an orthographic camera over a stand-in screen of 540 x 960
// pixels; the main one is the active camera tagged MainCamera.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        [SerializeField] private float m_OrthographicSize = 5;

        public static Camera main
        {
            get
            {
                foreach (Camera t_Camera in FindAll<Camera>())
                {
                    if (t_Camera.enabled && t_Camera.CompareTag("MainCamera"))
                    {
                        return t_Camera;
                    }
                }
                return null;
            }
        }

        // Half the height of the view, in world units.
        public float orthographicSize
        {
            get { return m_OrthographicSize; }
            set { m_OrthographicSize = value; }
        }

        public int pixelWidth
        {
            get { return 540; }
        }

        public int pixelHeight
        {
            get { return 960; }
        }

        // Screen pixels (0,0 at the bottom left) to the world; z is the distance from the camera.
        public Vector3 ScreenToWorldPoint(Vector3 i_Position)
        {
            Vector3 t_Camera = transform.position;
            float t_HalfHeight = m_OrthographicSize;
            float t_HalfWidth = m_OrthographicSize * pixelWidth / pixelHeight;
            return new Vector3(
                t_Camera.x + (i_Position.x / pixelWidth - 0.5f) * 2 * t_HalfWidth,
                t_Camera.y + (i_Position.y / pixelHeight - 0.5f) * 2 * t_HalfHeight,
                t_Camera.z + i_Position.z);
        }
    }
}
