// Stand-in for UnityEngine.AudioSource: Play writes "play <clip name>" to standard output; a source
// that does not loop stops once its clip's length has passed.
using System;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        private bool m_IsStarted;
        private bool m_IsPaused;
        // Playing: when it started or resumed, and what was left then. Paused: what is left.
        private float m_StartTime;
        private float m_Remaining;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;

        public bool isPlaying
        {
            get { return m_IsStarted && !m_IsPaused && (loop || Time.time < m_StartTime + m_Remaining); }
        }

        // Resumes after Pause, else starts from the beginning.
        public void Play()
        {
            if (clip == null)
            {
                return;
            }

            if (!(m_IsStarted && m_IsPaused))
            {
                m_Remaining = clip.length;
            }

            m_IsStarted = true;
            m_IsPaused = false;
            m_StartTime = Time.time;
            Console.Out.WriteLine("play " + clip.name);
        }

        public void Pause()
        {
            if (isPlaying)
            {
                m_Remaining = m_StartTime + m_Remaining - Time.time;
                m_IsPaused = true;
            }
        }

        public void Stop()
        {
            m_IsStarted = false;
            m_IsPaused = false;
        }
    }
}
