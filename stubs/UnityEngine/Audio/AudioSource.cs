// Stand-in for UnityEngine.AudioSource: Play writes "play <clip name>" to standard output (the
// speaker); a source that does not loop stops once its clip's length has passed on Time.time.
using System;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        [SerializeField] private AudioClip m_Clip;
        [SerializeField] private float m_Volume = 1;
        [SerializeField] private bool m_Loop;
        [SerializeField] private bool m_PlayOnAwake = true;

        private bool m_IsStarted;
        private bool m_IsPaused;
        // While playing: when the clip started or resumed, and how much of it was left then.
        // While paused: how much is left.
        private float m_StartTime;
        private float m_Remaining;

        public AudioClip clip
        {
            get { return m_Clip; }
            set { m_Clip = value; }
        }

        public float volume
        {
            get { return m_Volume; }
            set { m_Volume = value; }
        }

        public bool loop
        {
            get { return m_Loop; }
            set { m_Loop = value; }
        }

        public bool playOnAwake
        {
            get { return m_PlayOnAwake; }
            set { m_PlayOnAwake = value; }
        }

        public bool isPlaying
        {
            get { return m_IsStarted && !m_IsPaused && (m_Loop || Time.time < m_StartTime + m_Remaining); }
        }

        // Resumes after Pause, else starts the clip from its beginning. Without a clip nothing plays.
        public void Play()
        {
            if (m_Clip == null)
            {
                return;
            }

            if (!(m_IsStarted && m_IsPaused))
            {
                m_Remaining = m_Clip.length;
            }

            m_IsStarted = true;
            m_IsPaused = false;
            m_StartTime = Time.time;
            Console.Out.WriteLine("play " + m_Clip.name);
        }

        // Keeps the place, so that Play goes on from it.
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
