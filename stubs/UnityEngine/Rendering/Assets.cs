// Stand-in for UnityEngine.Mesh, Material, Texture, Texture2D and Sprite: graphics assets as data.
namespace UnityEngine
{
    public class Mesh : Object
    {
        private Vector3[] m_Vertices = new Vector3[0];
        private int[] m_Triangles = new int[0];
        private Vector2[] m_Uv = new Vector2[0];

        // Each array is copied in and out, so the mesh keeps its own.
        public Vector3[] vertices
        {
            get { return (Vector3[])m_Vertices.Clone(); }
            set { m_Vertices = (Vector3[])value.Clone(); }
        }

        public int[] triangles
        {
            get { return (int[])m_Triangles.Clone(); }
            set { m_Triangles = (int[])value.Clone(); }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])m_Uv.Clone(); }
            set { m_Uv = (Vector2[])value.Clone(); }
        }

        // There are no bounds to keep: nothing is drawn.
        public void RecalculateBounds()
        {
        }
    }

    public class Texture : Object
    {
        protected Texture()
        {
        }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int i_Width, int i_Height)
        {
        }
    }

    public class Material : Object
    {
        private Texture m_MainTexture;

        // Renderer.material makes one.
        internal Material()
        {
        }

        public Texture mainTexture
        {
            get { return m_MainTexture; }
            set { m_MainTexture = value; }
        }
    }

    public class Sprite : Object
    {
        private Rect m_Rect;
        private float m_PixelsPerUnit;

        // The blank placeholder (Resources makes it): 100 by 100 pixels at 100 pixels per unit.
        internal Sprite()
        {
            m_Rect = new Rect(0, 0, 100, 100);
            m_PixelsPerUnit = 100;
        }

        // The part of the texture that the sprite shows, in pixels.
        public Rect rect { get { return m_Rect; } }
        public float pixelsPerUnit { get { return m_PixelsPerUnit; } }

        public static Sprite Create(Texture2D i_Texture, Rect i_Rect, Vector2 i_Pivot, float i_PixelsPerUnit)
        {
            Sprite t_Sprite = new Sprite();
            t_Sprite.m_Rect = i_Rect;
            t_Sprite.m_PixelsPerUnit = i_PixelsPerUnit;
            return t_Sprite;
        }
    }
}
