/*
 * Shows an optional image with a centred line of text beneath it, fading in, holding, then fading
 * out over a fixed lifetime. The constructor loads the assets and precomputes the screen
 * positions. Update is called each frame to advance time, draw at the current alpha and report
 * expiry. Clear cuts the remaining life short to the fade-out.
 */
using Microsoft.Xna.Framework.Graphics;
using Nemesis3D;
using Microsoft.Xna.Framework;
using Nemesis3D.Utilities.Debugging;
using Common;

namespace EuphoriaGame.TimedEffects
{
    class ImageWithTextBelow : TimedEffect
    {
        private float myElapsedTime;
        private float myLifeLength;
        private float myFadeLength;
        private float myFadeInEnd;
        private float myFadeOutStart;
        private Texture2D myImage;
        private string myText;
        private SpriteFont myFont;
        private Vector2 myPosition;
        private Vector2 myImagePosition;
        private Vector2 myTextPosition;

        public ImageWithTextBelow(DisplayHint aHint)
        {
            myFadeLength = aHint.myFadeTime;
            myFont = Core.Instance.myContent.Load<SpriteFont>("GFX/Fonts/OptionsFont");
            if(aHint.myImageName == "")
                myImage = null;
            else
            myImage = Core.Instance.myContent.Load<Texture2D>(aHint.myImageName);
            myText = aHint.myMessage;
            myLifeLength = aHint.myLifeLength;
            myFadeInEnd = myFadeLength;
            // Rescales the hint position from a 1120x630 space to 1920x1080, so (560, 315) becomes
            // (960, 540).
            myPosition = aHint.myPosition / new Vector2(1120, 630) * new Vector2(1920, 1080);
            myFadeOutStart = myLifeLength - myFadeLength;
            if (myImage == null)
            {
                myImagePosition = myPosition;
                myTextPosition = myPosition - myFont.MeasureString(myText) / 2;
            }
            else
            {
                myImagePosition = myPosition - new Vector2(myImage.Width / 2, myImage.Height / 2);
                // The text is centred horizontally on the position and placed 30 pixels below the
                // image's bottom edge.
                myTextPosition = myPosition + new Vector2(0, myImage.Height / 2 + 30) - myFont.MeasureString(myText) / 2;
            }
        }

        public bool Update(float aElapsedTime)
        {
            float alpha = 1f;
            myElapsedTime += aElapsedTime;
            if (myElapsedTime < myFadeInEnd)
            {
                alpha = MathHelper.Lerp(0f, 1f, myElapsedTime / myFadeLength);
            }
            // With a 5 s life and a 1 s fade, alpha is 0.5 at 0.5 s and again at 4.5 s. If the
            // fade is longer than half the life, both branches run and the fade-out value wins.
            if (myElapsedTime > myFadeOutStart)
            {
                alpha = MathHelper.Lerp(1f, 0f, (myElapsedTime - myFadeOutStart) / myFadeLength);
            }
            Color color = Color.Lerp(new Color(255, 255, 255, 0), Color.White, alpha);
            if(myImage != null)
                Core.Instance.myLogicRenderer.myDebugRenderer.DrawImageAlphaScale(myImagePosition, new Vector2(myImage.Width, myImage.Height), myImage, color);
            Core.Instance.myLogicRenderer.myDebugRenderer.DrawTextScale(myTextPosition, myText, myFont, color);
            // Returns true only once elapsed time passes the whole life, and the frame is still
            // drawn before that.
            if (myElapsedTime > myLifeLength)
            {
                return true;
            }
            return false;
        }

        public bool IsParalell()
        {
            return true;
        }

        public  bool ShouldClear()
        {
            return true;
        }

        public void Clear()
        {
            // Jumping ahead to the fade-out start makes a cleared effect fade away over one fade
            // length instead of vanishing. An effect that is already fading keeps its progress.
            if (myElapsedTime < myFadeOutStart)
            {
                myElapsedTime = myFadeOutStart;
            }
        }
    }
}
