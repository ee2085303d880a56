// Stand-in for UnityEngine.AudioClip and AudioSource (Unity engine, not rebuilt): nothing is heard; a source plays
// in game time until stopped, paused or past its clip's length (looping sources play on).
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; private set; }

        /// <summary>A silent placeholder clip of lengthSamples / frequency seconds.</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
    }

    public sealed class AudioSource : Behaviour
    {
        enum State { Stopped, Playing, Paused }
        State state;
        double position, resumedAt;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }

        double Elapsed => position + (state == State.Playing ? EngineHost.now - resumedAt : 0);

        public bool isPlaying => state == State.Playing && clip != null && (loop || Elapsed < clip.length);

        public void Play() { state = State.Playing; position = 0; resumedAt = EngineHost.now; }
        public void Stop() { state = State.Stopped; position = 0; }
        public void Pause() { if (state == State.Playing) { position = Elapsed; state = State.Paused; } }
        public void UnPause() { if (state == State.Paused) { state = State.Playing; resumedAt = EngineHost.now; } }
    }
}
