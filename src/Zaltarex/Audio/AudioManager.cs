using System.Collections;
using UnityEngine;

namespace Zaltarex.Audio
{
    /// <summary>
    /// The game's music: tracks play on channels, one AudioSource each, and a channel's volume may fade
    /// in real time. A track's clip is the resource Music/(track name).
    /// </summary>
    public static class AudioManager
    {
        private const int MUSIC_CHANNELS = 2;

        private static AudioSource[] musicSources;
        private static Coroutine[] fades;

        /// <summary>
        /// The channels, on an object made at first use.
        /// </summary>
        public static AudioSource[] MusicSources
        {
            get
            {
                if (musicSources == null || !musicSources[0])
                {
                    GameObject music = new GameObject("Music");
                    musicSources = new AudioSource[MUSIC_CHANNELS];
                    fades = new Coroutine[MUSIC_CHANNELS];
                    for (int i = 0; i < MUSIC_CHANNELS; i++)
                        musicSources[i] = music.AddComponent<AudioSource>();
                }
                return musicSources;
            }
        }

        public static void PlayMusic(Music music, int channel)
        {
            AudioSource source = MusicSources[channel];
            source.clip = Resources.Load<AudioClip>("Music/" + music);
            source.Play();
        }

        /// <summary>
        /// Brings the channel to volume over fade seconds, at once for 0; a fade under way on the
        /// channel stops.
        /// </summary>
        public static void SetMusicVolume(int channel, float volume, float fade)
        {
            AudioSource source = MusicSources[channel];
            GameController.Instance.StopCoroutine(fades[channel]);
            fades[channel] = null;
            if (fade > 0f)
                fades[channel] = GameController.Instance.StartCoroutine(Fade(source, volume, fade));
            else
                source.volume = volume;
        }

        private static IEnumerator Fade(AudioSource source, float volume, float duration)
        {
            float from = source.volume;
            for (float time = 0f; time < duration; )
            {
                yield return null;
                time += Time.unscaledDeltaTime;
                source.volume = Mathf.Lerp(from, volume, time / duration);
            }
        }
    }
}
