// Stand-in for UnityEngine.UI.Image: a UI picture, kept as data.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;

        // Sizes the RectTransform to the sprite's pixels.
        public void SetNativeSize()
        {
            RectTransform t_RectTransform = GetComponent<RectTransform>();
            if (sprite != null && t_RectTransform != null)
            {
                t_RectTransform.sizeDelta = sprite.rect.size;
            }
        }
    }
}
