// Stand-in for UnityEngine's Camera: orthographic, over a screen of 540 x 960 pixels.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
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

        public float orthographicSize { get; set; } = 5;

        public int pixelWidth
        {
            get { return 540; }
        }

        public int pixelHeight
        {
            get { return 960; }
        }

        // (0,0) at the bottom left; z is the distance from the camera.
        public Vector3 ScreenToWorldPoint(Vector3 i_Position)
        {
            // Only the camera's position is used; Unity also applies the camera's rotation, so a
            // turned camera maps points differently there.
            Vector3 t_Camera = transform.position;
            float t_HalfHeight = orthographicSize;
            float t_HalfWidth = orthographicSize * pixelWidth / pixelHeight;
            return new Vector3(
                t_Camera.x + (i_Position.x / pixelWidth - 0.5f) * 2 * t_HalfWidth,
                t_Camera.y + (i_Position.y / pixelHeight - 0.5f) * 2 * t_HalfHeight,
                t_Camera.z + i_Position.z);
        }
    }
}
