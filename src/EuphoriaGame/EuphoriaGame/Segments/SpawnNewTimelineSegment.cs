/*
 * Records a spawn position as a segment that starts and ends on the frame it is created in, never
 * merges with other segments and ignores truncation. It serializes the position and the three
 * frame counters. The player reference is not written, so deserialization takes it from the
 * command handler's in-game player.
 */
using System;
using Microsoft.Xna.Framework;
using Common;
using EuphoriaGame.Player;
using ConsoleControl.CommandHandling;
using System.Runtime.Serialization;

namespace EuphoriaGame.Segments
{
    [Serializable]
    class SpawnNewTimelineSegment : Segment, ISerializable
    {
        public Vector3 mySpawnPosition;
        public InGamePlayer myInGamePlayer;

        public SpawnNewTimelineSegment(InGamePlayer aPlayer, Vector3 aSpawnPosition)
        {
            myInGamePlayer = aPlayer;
            mySpawnPosition = aSpawnPosition;
            myStartFrame = Common.Root.Instance.myCurrentFrame;
            myElapsedFrames = 0;
            myEndFrame = Common.Root.Instance.myCurrentFrame;

        }

        public SpawnNewTimelineSegment(SerializationInfo someInfo, StreamingContext someContext)
        {
            mySpawnPosition = (Vector3)someInfo.GetValue("SpawnPosition", typeof(Vector3));
            myInGamePlayer = Common.Root.Instance.myCommandHandler.myIngamePlayer;
            myStartFrame = someInfo.GetInt32("StartFrame");
            myElapsedFrames = someInfo.GetInt32("ElapsedFrames");
            // These key names must match the ones written in GetObjectData, including the
            // "myEndFrame" spelling.
            myEndFrame = someInfo.GetInt32("myEndFrame");
        }

        public override bool Merge(Segment aSegment)
        {
            return false;
        }

        public override void Truncate(int aTime)
        {
        }

        public void GetObjectData(SerializationInfo someInfo, StreamingContext someContext)
        {
            someInfo.AddValue("SpawnPosition", mySpawnPosition);
            someInfo.AddValue("StartFrame", myStartFrame);
            someInfo.AddValue("ElapsedFrames", myElapsedFrames);
            someInfo.AddValue("myEndFrame", myEndFrame);
        }
    }
}
