/*
 * Shared test harness. On its first call, Start builds one Game1, runs a single frame with drawing
 * suppressed, and keeps that frame's queued draws and music state. Tests run one at a time because
 * they share this game and Root's statics.
 */
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Nemesis3D;
using Nemesis3D.Utilities.Debugging;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EuphoriaGame.Tests
{
    static class TheGame
    {
        public static Game1 myGame;
        public static List<DebugDraw> myStartDraws;
        public static MediaState myStartMusic;

        public static List<DebugDraw> Draws()
        {
            return Core.Instance.myLogicRenderer.myDebugRenderer.myDraws;
        }

        public static void Start()
        {
            if (myGame == null)
            {
                myGame = new Game1();
                myGame.SuppressDraw();
                myGame.RunOneFrame();
                myStartDraws = new List<DebugDraw>(Draws());
                myStartMusic = MediaPlayer.State;
            }
        }

        public static void Hold(params Keys[] someKeys)
        {
            // Sets the keys the keyboard reports through MonoGame's non-public SetKeys; with no
            // arguments, every key is released.
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new List<Keys>(someKeys) });
        }
    }
}
