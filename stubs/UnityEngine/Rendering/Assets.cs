// Stand-in for UnityEngine.Mesh, Material, Texture, Texture2D and Sprite, as data.
namespace UnityEngine
{
    public class Mesh : Object
    {
        private Vector3[] m_Vertices = new Vector3[0];

        // Copied in and out, so the mesh keeps its own.
        public Vector3[] vertices
        {
            get { return (Vector3[])m_Vertices.Clone(); }
            set { m_Vertices = (Vector3[])value.Clone(); }
        }

        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];

        /// <summary>
        /// Empty here; Unity recomputes the mesh bounds.
        /// </summary>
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
        internal Material()
        {
        }

        public Texture mainTexture { get; set; }
    }

    public class Sprite : Object
    {
        // The placeholder that Resources makes.
        internal Sprite()
        {
        }

        public Rect rect { get; private set; } = new Rect(0, 0, 100, 100);
        public float pixelsPerUnit { get; private set; } = 100;

        /// <summary>
        /// Texture and pivot are ignored here; Unity's Sprite.Create uses both.
        /// </summary>
        public static Sprite Create(Texture2D i_Texture, Rect i_Rect, Vector2 i_Pivot, float i_PixelsPerUnit)
        {
            return new Sprite { rect = i_Rect, pixelsPerUnit = i_PixelsPerUnit };
        }
    }
}
