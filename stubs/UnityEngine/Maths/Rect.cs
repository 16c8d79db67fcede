// Stand-in for UnityEngine.Rect.
namespace UnityEngine
{
    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float i_X, float i_Y, float i_Width, float i_Height)
        {
            x = i_X;
            y = i_Y;
            width = i_Width;
            height = i_Height;
        }

        public Rect(Rect i_Source) : this(i_Source.x, i_Source.y, i_Source.width, i_Source.height)
        {
        }

        public Vector2 size { get { return new Vector2(width, height); } }
    }
}
