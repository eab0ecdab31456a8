// Stand-in for the Unity engine: audio sources play nothing; they only keep which clip plays and
// for how long, so the host can show it. The mixer keeps its exposed parameters.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; } = 1;
    }

    public class AudioSource : Behaviour
    {
        float playedTime;
        bool playing;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }

        public bool isPlaying { get { return playing && clip != null && (loop || playedTime < clip.length); } }

        // A source on an inactive object does not play, as in the engine.
        public void Play()
        {
            if (!gameObject.activeInHierarchy) return;
            playing = true;
            playedTime = 0;
        }

        public void Stop() { playing = false; }

        internal void Tick(float deltaTime) { playedTime += deltaTime; }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            parameters[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) { return parameters.TryGetValue(name, out value); }
    }
}
