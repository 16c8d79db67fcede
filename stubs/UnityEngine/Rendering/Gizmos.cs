// Stand-in for UnityEngine.Gizmos: editor drawing, which does nothing here.
namespace UnityEngine
{
    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawWireSphere(Vector3 i_Center, float i_Radius)
        {
        }

        public static void DrawLine(Vector3 i_From, Vector3 i_To)
        {
        }
    }
}
