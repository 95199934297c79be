// Stand-in for the Unity engine (UnityEngine): cameras and audio. Nothing is drawn or heard; the
// state the scripts read back is kept truthfully.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
    }

    public class AudioSource : Behaviour
    {
        internal static readonly List<AudioSource> Playing = new List<AudioSource>();

        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        bool playing;

        // A looping clip plays until Stop or Pause; a placeholder clip has no length, so a
        // one-shot ends at the end of its frame.
        public bool isPlaying { get { return playing; } }

        public void Play()
        {
            if (clip == null) return;
            playing = true;
            if (!Playing.Contains(this)) Playing.Add(this);
        }

        public void Stop() { playing = false; Playing.Remove(this); }

        public void Pause() { Stop(); }

        internal static void EndFrame()
        {
            foreach (AudioSource a in Playing.ToArray())
                if (!a.loop || !a.Alive) a.Stop();
        }
    }
}
