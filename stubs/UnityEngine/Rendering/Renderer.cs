// Stand-in for UnityEngine.Renderer, SpriteRenderer, MeshRenderer and MeshFilter, as data.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material m_Material;

        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }

        // Its own, made on first use.
        public Material material
        {
            // Unity copies the shared material on first use; this stub makes a blank Material.
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material();
                }
                return m_Material;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }
}
