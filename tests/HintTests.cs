/*
 * Checks ImageWithTextBelow through TimedEffect by updating a hint 0.5 at a time and recording the
 * alpha of its first queued draw. With a life of 3 and a fade of 1, alpha rises over one unit,
 * holds, then falls over one unit.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Common;
using EuphoriaGame.TimedEffects;
using Nemesis3D.Utilities.Debugging;
using Xunit;

namespace EuphoriaGame.Tests
{
    public class HintTests
    {
        public HintTests()
        {
            TheGame.Start();
        }

        private static ImageWithTextBelow NewHint(string aImageName)
        {
            return new ImageWithTextBelow(new DisplayHint { myMessage = "Jump!", myImageName = aImageName, myPosition = new Vector2(560, 315), myLifeLength = 3f, myFadeTime = 1f });
        }

        private static bool Update(TimedEffect aHint, List<int> someAlphas)
        {
            TheGame.Draws().Clear();
            bool isOver = aHint.Update(0.5f);
            someAlphas.Add(TheGame.Draws()[0].myColor.A);
            return isOver;
        }

        [Fact]
        public void AHintDrawsItsImageWithTheTextBelowFadingInAndOutOverItsLife()
        {
            TimedEffect hint = NewHint("gfx/gui/Frontend/Help/gamepad2");
            List<int> alphas = new List<int>();
            Assert.False(Update(hint, alphas));
            DebugDraw image = TheGame.Draws()[0];
            DebugDraw text = TheGame.Draws()[1];
            // The text is centered on x 960 below the image and shares the image's color, so both
            // fade together.
            Assert.Equal(new Vector2(864, 486), image.myPosition);
            Assert.Equal(new Vector2(192, 108), image.mySize);
            Assert.Equal("Jump!", text.myText);
            Assert.Equal(new Vector2(960, 624) - text.myFont.MeasureString("Jump!") / 2, text.myPosition);
            Assert.Equal(image.myColor, text.myColor);
            for (int step = 0; step < 5; step++)
            {
                Assert.False(Update(hint, alphas));
            }
            Assert.True(Update(hint, alphas));
            // Half of the 1 fade-in, 0.5, gives 127 of 255. The sixth step reaches 0, but Update
            // returns true only on the seventh.
            Assert.Equal(new[] { 127, 255, 255, 255, 127, 0, 0 }, alphas);
        }

        [Fact]
        public void AHintWithoutAnImageDrawsItsTextAloneAndClearCutsItShort()
        {
            TimedEffect hint = NewHint("");
            List<int> alphas = new List<int>();
            Update(hint, alphas);
            DebugDraw text = Assert.Single(TheGame.Draws());
            // Without an image, the text is centered on 960,540.
            Assert.Equal(new Vector2(960, 540) - text.myFont.MeasureString("Jump!") / 2, text.myPosition);
            // A Clear after the first step cuts the life short: alpha stays 127 for one more step,
            // then drops to 0, and the hint ends three steps after the Clear instead of six.
            hint.Clear();
            Assert.False(Update(hint, alphas));
            Assert.False(Update(hint, alphas));
            Assert.True(Update(hint, alphas));
            Assert.Equal(new[] { 127, 127, 0, 0 }, alphas);
        }
    }
}
