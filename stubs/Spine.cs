// Stand-in for the Spine runtime (Spine, Spine.Unity), which cannot be had here: a skeleton's
// animation state keeps what it was last told.
using System.Collections.Generic;

namespace Spine
{
    public class TrackEntry
    {
        public string animationName;
        public bool loop;
        public float MixDuration { get; set; }
    }

    public class AnimationState
    {
        /// <summary>What track 0 was told: SetAnimation starts the list, AddAnimation queues after it.</summary>
        public readonly List<TrackEntry> entries = new List<TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            entries.Clear();
            return AddAnimation(trackIndex, animationName, loop, 0f);
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            var entry = new TrackEntry { animationName = animationName, loop = loop };
            entries.Add(entry);
            return entry;
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonGraphic : UnityEngine.UI.Graphic
    {
        public Spine.AnimationState AnimationState { get; } = new Spine.AnimationState();
    }
}
