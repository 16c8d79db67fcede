// Stand-in for UnityEngine.UI.Image: a UI picture, kept as data.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        [SerializeField] private Sprite m_Sprite;
        [SerializeField] private Color m_Color = Color.white;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        // Sizes the RectTransform to the sprite's pixels.
        public void SetNativeSize()
        {
            RectTransform t_RectTransform = GetComponent<RectTransform>();
            if (m_Sprite != null && t_RectTransform != null)
            {
                t_RectTransform.sizeDelta = m_Sprite.rect.size;
            }
        }
    }
}
