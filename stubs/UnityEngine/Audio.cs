// Stand-in for the Unity engine (UnityEngine): audio clips and sources. Nothing is heard: a source only
// holds its clip, its volume and whether it plays.
namespace UnityEngine
{
    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }
}
