/*
 * Plays a list of songs in a loop through the media player and fades between lists. Each frame,
 * Update runs one of three states: a two-second fade to silence and stop, a four-second crossfade
 * that swaps in a queued list at its midpoint, or normal playback that starts the next song when
 * the current one ends. SetSongList and SetSong start a list at once when none is set, or
 * otherwise queue it and begin the crossfade. The volume is reset from the music level option
 * after these transitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace EuphoriaGame
{
    public class SongHandler
    {
        private List<Song> mySongList; 
        private List<Song> myNextSongList;
        private int myCurrentSongIndex = -1;
        /// <summary>
        /// Set while a Play call waits for the player to report Playing. It keeps Update from
        /// advancing the index again and holds off the fades until playback is confirmed.
        /// </summary>
        private bool switchingSongs = true;
        private bool isChangingSongs = false;
        private bool isStoppingSongs = false;
        private float StopTimer = 0f;
        private float ChangeTimer = 0f;

        public SongHandler()
        {
        }

        public void Stop()
        {
            if(Common.Root.Instance.myAudioManager.IsValid())
            {
                MediaPlayer.Stop();
            }
            mySongList = null;
        }

        public void Update(float aElapsedTime)
        {

            if (isStoppingSongs)
            {
                if (!switchingSongs)
                {
                    StopTimer += Math.Abs(aElapsedTime);

                    if (MediaPlayer.State == MediaState.Playing)
                    {
                        // Volume falls linearly from about 0.97 of the music level to zero at 1.95
                        // s. At level 1 and 1 s it is (1.95 - 1) / 2 = 0.475.
                        MediaPlayer.Volume = Math.Max((1.95f - StopTimer) / 2f * Common.Root.Instance.GlobalOptionsData.myMusicLevel, 0f);
                    }
                    if (StopTimer >= 2f)
                    {
                        MediaPlayer.Stop();
                        mySongList = null;
                        MediaPlayer.Volume = Common.Root.Instance.GlobalOptionsData.myMusicLevel;
                        isStoppingSongs = false;
                        myCurrentSongIndex = -1;
                    }
                }
            }
            else if (isChangingSongs)
            {
                if (!switchingSongs)
                {
                    ChangeTimer += Math.Abs(aElapsedTime);

                    if (ChangeTimer < 2f && MediaPlayer.State == MediaState.Playing)
                    {
                        MediaPlayer.Volume = Math.Max((1.95f - ChangeTimer) / 2f * Common.Root.Instance.GlobalOptionsData.myMusicLevel, 0f);
                    }
                    if (ChangeTimer >= 4f)
                    {
                        MediaPlayer.Volume = Common.Root.Instance.GlobalOptionsData.myMusicLevel;
                        isChangingSongs = false;
                    }
                    else if (ChangeTimer > 2f)
                    {
                        if (MediaPlayer.State == MediaState.Playing)
                        {
                            // The second half of the crossfade rises from zero at 2.05 s. At level
                            // 1 and 3 s it is (3 - 2.05) / 2 = 0.475.
                            MediaPlayer.Volume = Math.Max((ChangeTimer - 2.05f) / 2f * Common.Root.Instance.GlobalOptionsData.myMusicLevel, 0f);
                        }
                        // The queued list is cleared once swapped, so the switch and the Play call
                        // happen only on the first frame past 2 s.
                        if (myNextSongList != null)
                        {
                            mySongList = myNextSongList;
                            myNextSongList = null;
                            MediaPlayer.Stop();
                            if (mySongList != null)
                            {
                                myCurrentSongIndex = 0;
                                MediaPlayer.Play(mySongList[myCurrentSongIndex]);
                                // Repeat is off so that the end of each song drops the player out
                                // of Playing and the normal branch advances to the next one.
                                MediaPlayer.IsRepeating = false;
                            }
                            myNextSongList = null;
                        }
                    }
                }
            }
            else
            {
                if (mySongList != null)
                {
                    if (MediaPlayer.State != MediaState.Playing && !switchingSongs)
                    {
                        switchingSongs = true;
                        // The index wraps to 0 after the last song, so a list of three plays 0, 1,
                        // 2, 0 and so on.
                        myCurrentSongIndex = (myCurrentSongIndex + 1) % mySongList.Count;
                        MediaPlayer.Play(mySongList[myCurrentSongIndex]);
                    }

                    if (MediaPlayer.State == MediaState.Playing)
                    {
                        switchingSongs = false;
                    }
                }
            }
        }

        public void StopSong()
        {
            MediaPlayer.Stop();
            mySongList = null;
            myCurrentSongIndex = -1;
        }

        public void SetVolume(float aVolume)
        {
            MediaPlayer.Volume = aVolume;
        }

        public void SetSong(Song aSong)
        {
            List<Song> songList = new List<Song>();
            songList.Add(aSong);
            SetSongList(songList);
        }

        public void SetSongList(List<Song> aSongList)
        {
            if (Common.Root.Instance.myAudioManager.IsValid())
            {
                // aSongList must hold at least one song, because its first element is read. A list
                // with the same first song and the same count counts as unchanged and leaves
                // playback alone.
                if (mySongList == null || mySongList[0] != aSongList[0] || mySongList.Count() != aSongList.Count())
                {
                    
                    if (mySongList != null)
                    {
                        myNextSongList = aSongList;
                        isChangingSongs = true;
                        ChangeTimer = 0f;
                    }
                    else
                    {
                        mySongList = aSongList;
                        MediaPlayer.Stop();
                        if (mySongList != null)
                        {
                            myCurrentSongIndex = 0;
                            
                            MediaPlayer.Play(mySongList[myCurrentSongIndex]);
                            MediaPlayer.IsRepeating = false;
                        }
                    }
                }
            }
            MediaPlayer.Volume = Common.Root.Instance.GlobalOptionsData.myMusicLevel;
        }
    }
}
