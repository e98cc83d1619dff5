using UnityEngine;

namespace Zaltarex.Audio
{
    /// <summary>
    /// A sound effect asset. Headless there is no sound to play.
    /// </summary>
    public class AudioEvent : ScriptableObject
    {
        public virtual void Play()
        {
        }
    }
}
