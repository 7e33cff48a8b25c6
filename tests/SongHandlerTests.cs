/*
 * Checks SongHandler against MonoGame's MediaPlayer. A song list plays each song in turn and wraps
 * round until stopped. A new list fades the old song out, switches songs and fades back up to the
 * music level.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Microsoft.Xna.Framework.Media;
using Common;
using Xunit;

namespace EuphoriaGame.Tests
{
    public class SongHandlerTests
    {
        private SongHandler mySongHandler;

        public SongHandlerTests()
        {
            TheGame.Start();
            mySongHandler = Root.Instance.mySongHandler;
            // Stops whatever earlier tests or the game's start left playing.
            mySongHandler.StopSong();
        }

        private static Song NewSong(string aName)
        {
            // Both songs share one file and differ only in name.
            return Song.FromUri(aName, new Uri(Path.Combine(AppContext.BaseDirectory, "Content/Music/FrontEnd.ogg")));
        }

        private void UpdateUntilPlaying(Song aSong)
        {
            // Polls up to 100 times, 50 ms apart, which is about 5 seconds, and passes the
            // matching 0.05 as elapsed time.
            for (int update = 0; update < 100 && MediaPlayer.Queue.ActiveSong != aSong; update++)
            {
                Thread.Sleep(50);
                mySongHandler.Update(0.05f);
            }
            Assert.Same(aSong, MediaPlayer.Queue.ActiveSong);
            Assert.Equal(MediaState.Playing, MediaPlayer.State);
        }

        [Fact]
        public void ASongListPlaysEachSongInTurnUntilStopped()
        {
            Song first = NewSong("first");
            Song second = NewSong("second");
            mySongHandler.SetSongList(new List<Song> { first, second });
            UpdateUntilPlaying(first);
            UpdateUntilPlaying(second);
            UpdateUntilPlaying(first);
            mySongHandler.StopSong();
            Assert.Equal(MediaState.Stopped, MediaPlayer.State);
        }

        [Fact]
        public void ANewSongListFadesTheOldOneOutAndItselfIn()
        {
            Song first = NewSong("first");
            Song second = NewSong("second");
            Root.Instance.GlobalOptionsData.myMusicLevel = 0.5f;
            mySongHandler.SetSong(first);
            mySongHandler.Update(0f);
            mySongHandler.SetSongList(new List<Song> { second });
            // Setting the new list leaves the volume unchanged until Update runs.
            Assert.Equal(0.5f, MediaPlayer.Volume);
            mySongHandler.Update(1f);
            // After 1 of fading, the old song still plays at 0.2375. After 1.5 more, the new song
            // plays at 0.1125, and another 1.5 brings it back to the 0.5 level.
            Assert.Equal(0.2375f, MediaPlayer.Volume, 0.001f);
            Assert.Same(first, MediaPlayer.Queue.ActiveSong);
            mySongHandler.Update(1.5f);
            Assert.Equal(0.1125f, MediaPlayer.Volume, 0.001f);
            Assert.Same(second, MediaPlayer.Queue.ActiveSong);
            mySongHandler.Update(1.5f);
            Assert.Equal(0.5f, MediaPlayer.Volume);
            // Restores the shared level for the other tests.
            Root.Instance.GlobalOptionsData.myMusicLevel = 1f;
        }
    }
}
