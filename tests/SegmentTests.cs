/*
 * Checks four segment types created at frame 42. Each starts and ends at 42 with no elapsed frames
 * and never merges, not even with itself. It also checks that a saved spawn segment loads back
 * with its position and frames.
 */
using System.IO;
using System.Runtime.Serialization;
using Microsoft.Xna.Framework;
using Common;
using EuphoriaGame.Player;
using EuphoriaGame.Segments;
using Xunit;

namespace EuphoriaGame.Tests
{
    public class SegmentTests
    {
        public SegmentTests()
        {
            TheGame.Start();
            // A fixed current frame makes the start and end frames predictable.
            Root.Instance.myCurrentFrame = 42;
        }

        [Fact]
        public void EachSegmentIsAnInstantAtTheCurrentFrameThatNeverMerges()
        {
            Segment[] segments = { new StopPlatformSegment(), new DisableInstanceSegment(), new ResetTriggerSegment(), new SpawnNewTimelineSegment(new InGamePlayer(), Vector3.One) };
            foreach (Segment segment in segments)
            {
                Assert.Equal(new[] { 42, 0, 42 }, new[] { segment.myStartFrame, segment.myElapsedFrames, segment.myEndFrame });
                Assert.False(segment.Merge(segments[0]));
                Assert.False(segment.Merge(segment));
            }
        }

        [Fact]
        public void ASavedSpawnSegmentLoadsItsPositionAndFramesWithTheCommandHandlersPlayer()
        {
            SpawnNewTimelineSegment saved = new SpawnNewTimelineSegment(new InGamePlayer(), new Vector3(1, 2, 3));
            saved.myElapsedFrames = 5;
            saved.myEndFrame = 47;
            // A fresh player is set before loading, so Assert.Same shows that the loaded segment
            // takes the handler's player and not the saved one.
            Root.Instance.myCommandHandler.myIngamePlayer = new InGamePlayer();
            // Vector3 is given as a known type for the spawn position.
            DataContractSerializer serializer = new DataContractSerializer(typeof(SpawnNewTimelineSegment), new[] { typeof(Vector3) });
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, saved);
            stream.Position = 0;
            SpawnNewTimelineSegment loaded = (SpawnNewTimelineSegment)serializer.ReadObject(stream);
            Assert.Equal(new Vector3(1, 2, 3), loaded.mySpawnPosition);
            // A start of 42 matches both the saved value and the current frame, so it does not
            // show which one the load used.
            Assert.Equal(new[] { 42, 5, 47 }, new[] { loaded.myStartFrame, loaded.myElapsedFrames, loaded.myEndFrame });
            Assert.Same(Root.Instance.myCommandHandler.myIngamePlayer, loaded.myInGamePlayer);
        }
    }
}
