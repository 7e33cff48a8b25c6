/*
 * Checks the help screen that opens the game. It fades in from black with music, and Enter or
 * Escape plays one sound, fades to black and ends the game once the mode stack empties. RunWhile
 * steps frames without drawing and records the red channel of the last queued draw as the
 * brightness. PlayingSounds reads MonoGame's non-public sound pool by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Common;
using EuphoriaGame.Modes;
using Xunit;

namespace EuphoriaGame.Tests
{
    public class HelpModeTests
    {
        public HelpModeTests()
        {
            TheGame.Start();
        }

        private static List<byte> RunWhile(Func<List<byte>, bool> aCondition)
        {
            List<byte> brightness = new List<byte>();
            // The condition sees the brightness values recorded so far before each frame, and at
            // most 200 frames run. An empty list on the first check lets a condition force at
            // least one frame.
            for (int frame = 0; frame < 200 && aCondition(brightness); frame++)
            {
                TheGame.myGame.SuppressDraw();
                TheGame.myGame.RunOneFrame();
                brightness.Add(TheGame.Draws().Last().myColor.R);
                TheGame.Draws().Clear();
            }
            return brightness;
        }

        private static int PlayingSounds()
        {
            Type pool = typeof(SoundEffect).Assembly.GetType("Microsoft.Xna.Framework.Audio.SoundEffectInstancePool");
            return ((IList)pool.GetField("_playingInstances", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Count;
        }

        [Fact]
        public void TheGameStartsOnTheHelpScreenFadingInFromBlackWithMusic()
        {
            // The first frame has two draws, the first a 1920x1080 image. A red value between 1
            // and 63 means dim but already above black.
            Assert.Equal(2, TheGame.myStartDraws.Count);
            Assert.Equal(new Vector2(1920, 1080), TheGame.myStartDraws[0].mySize);
            Assert.All(TheGame.myStartDraws, draw => Assert.InRange(draw.myColor.R, 1, 63));
            Assert.Equal(MediaState.Playing, TheGame.myStartMusic);
        }

        [Theory]
        [InlineData(Keys.Enter)]
        [InlineData(Keys.Escape)]
        public void APressClosesTheHelpScreenWithASoundAndAFadeAndTheGameEnds(Keys aKey)
        {
            bool exited = false;
            TheGame.myGame.Exiting += (sender, args) => exited = true;
            // Starts from a fresh help mode, with every key released and no elapsed time carried
            // over from earlier tests.
            Root.Instance.myModeStack.Clear();
            Root.Instance.myModeStack.Push(new HelpMode(PlayerIndex.One));
            TheGame.Hold();
            TheGame.myGame.ResetElapsedTime();
            List<byte> fadeIn = RunWhile(brightness => brightness.Count == 0 || brightness.Last() < 255);
            Assert.True(fadeIn[0] < 32);
            Assert.Equal(fadeIn.OrderBy(brightness => brightness), fadeIn);
            Assert.Equal(255, fadeIn.Last());
            // Five more frames stay fully bright.
            Assert.Equal(255, RunWhile(brightness => brightness.Count < 5).Last());

            int sounds = PlayingSounds();
            // Holding the key for one frame and then releasing it gives exactly one new press.
            TheGame.Hold(aKey);
            RunWhile(brightness => brightness.Count == 0);
            TheGame.Hold();
            Assert.Equal(sounds + 1, PlayingSounds());
            Assert.False(exited);

            List<byte> fadeOut = RunWhile(brightness => Root.Instance.myModeStack.Count > 0);
            Assert.Equal(fadeOut.OrderByDescending(brightness => brightness), fadeOut);
            Assert.Equal(0, fadeOut.Last());
            Assert.True(exited);
        }
    }
}
