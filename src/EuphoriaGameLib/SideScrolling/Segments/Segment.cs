/*
 * Base for timeline segments: start, elapsed and end frames, with merging and truncation left to
 * subclasses.
 */
using System;

namespace EuphoriaGame.Segments
{
    [Serializable]
    public abstract class Segment
    {
        public int myStartFrame;
        public int myElapsedFrames;
        public int myEndFrame;

        public abstract bool Merge(Segment aSegment);

        public abstract void Truncate(int aTime);
    }
}
