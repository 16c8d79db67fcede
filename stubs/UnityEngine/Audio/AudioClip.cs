// Stand-in for UnityEngine.AudioClip: a sound asset, known by its name and length.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        private float m_Length;

        // The blank placeholder (Resources makes it): one second long.
        internal AudioClip()
        {
            m_Length = 1;
        }

        // In seconds.
        public float length { get { return m_Length; } }
    }
}
