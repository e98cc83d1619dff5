// Stand-in for the Spine runtime (namespace Spine): animation tracks by name, advanced in time.
// Durations are in the skeleton data, which is not here: an animation lasts 1 second unless its Duration is set.
using System.Collections.Generic;

namespace Spine
{
    public class Animation
    {
        public Animation(string name) { Name = name; }
        public string Name { get; }
        public float Duration { get; set; } = 1f;
    }

    public class TrackEntry
    {
        internal int completions;
        public int TrackIndex { get; internal set; }
        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
        public float TrackTime { get; set; }
        public float AnimationEnd { get; set; }
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        // Raised each time a track's animation reaches its end (every loop, for a looping one).
        public event TrackEntryDelegate Complete;

        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();
        // One Animation per name, so a Duration set once holds for later uses of that name.
        readonly Dictionary<string, Animation> animations = new Dictionary<string, Animation>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            if (!animations.TryGetValue(animationName, out Animation animation))
                animations[animationName] = animation = new Animation(animationName);
            var entry = new TrackEntry { TrackIndex = trackIndex, Animation = animation, Loop = loop, AnimationEnd = animation.Duration };
            tracks[trackIndex] = entry;
            return entry;
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            tracks.TryGetValue(trackIndex, out TrackEntry entry);
            return entry;
        }

        public void Update(float delta)
        {
            var current = new List<TrackEntry>(tracks.Values);
            foreach (TrackEntry entry in current)
            {
                if (GetCurrent(entry.TrackIndex) != entry) continue;
                entry.TrackTime += delta;
                float end = entry.Animation.Duration;
                if (end <= 0f) continue;
                int reached = entry.Loop ? (int)(entry.TrackTime / end) : entry.TrackTime >= end ? 1 : 0;
                while (entry.completions < reached)
                {
                    entry.completions++;
                    Complete?.Invoke(entry);
                }
            }
        }
    }
}
