// Stand-in for UnityEngine.AudioClip.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        // The placeholder that Resources makes.
        internal AudioClip()
        {
        }

        public float length { get; } = 1;
    }
}
