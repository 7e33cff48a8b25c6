/*
 * Displays a help screen over the front-end backdrop, tinting it from black to full colour over
 * 0.6 s and waiting for a select or back input. It then fades back to black over the same time and
 * pops itself off the mode stack. Update drives both the fade and the input polling and draws the
 * backdrop and image, while Render renders only the GUI layer.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Common;
using Nemesis3D;
using Nemesis3D.Utilities.Debugging;
using EuphoriaGame.Gui;
using EuphoriaGame.Input;

namespace EuphoriaGame.Modes
{
    class HelpMode : Mode
    {
        private FrontEndBackDropRenderer myFrontEndRenderer;
        private float myElapsedTime = 0.0f;
        private float myColorFadeInTime = 0.6f;
        private float myClosingTime = 0.0f;
        private bool myIsClosingFlag = false;
        private Texture2D buttonImage;
        private PlayerIndex myPlayerIndex;

        public HelpMode(PlayerIndex aPlayerIndex)
        {
            myFrontEndRenderer = new FrontEndBackDropRenderer(Vector2.Zero, LeftButtonType.NONE, RightButtonType.NONE, false);
            buttonImage = Root.Instance.myContentManager.Load<Texture2D>("gfx/gui/Frontend/Help/gamepad2");
            Root.Instance.AddGuiTexture(buttonImage);
            myPlayerIndex = aPlayerIndex;
        }

        public void Update(GameTime gameTime)
        {
            
            myElapsedTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
            float timeValue;

            // The fade-in is checked first, so a press during it sets the closing flag, but the
            // fade-out only starts once 0.6 s have passed.
            if(myElapsedTime < myColorFadeInTime)
            {
                timeValue = Math.Min(1.0f, myElapsedTime / myColorFadeInTime);
            }
            else if (myIsClosingFlag == true)
            {
                myClosingTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                // For example, 0.3 s into closing gives 0.3 / 0.6 = 0.5, so the time value is 1 -
                // 0.5 = 0.5.
                timeValue = 1.0f - Math.Max(0.0f, myClosingTime / myColorFadeInTime);
                if(myClosingTime > myColorFadeInTime)
                {
                    ModeFinished();
                }
            }
            else
            {
                timeValue = 1.0f;
            }
            

            myFrontEndRenderer.Render(Color.Lerp(Color.Black, Color.White, timeValue), Vector2.Zero);

            Nemesis3D.Core.Instance.myLogicRenderer.myDebugRenderer.DrawImageAlphaScale(Vector2.Zero, new Vector2(buttonImage.Width, buttonImage.Height), buttonImage, Color.Lerp(Color.Black, Color.White, timeValue), 0);
            // Input is polled only while not closing, so further presses cannot restart the close.
            // The input manager is updated before its state is read.
            if (myIsClosingFlag == false)
            {
                Root.Instance.myInputManager.Update(0, true);
                InputState input = Root.Instance.myInputManager.GetState();

                if (input.selectItemInMenu || input.goBackInMenu)
                {
                    Root.Instance.myAudioManager.PlaySound("PlayerInputSound");
                    myIsClosingFlag = true;
                }
            
            }
        }

        public void Render(GameTime gameTime)
        {
            Nemesis3D.Core.Instance.myLogicRenderer.RenderFrame(null, null, 0.05f, RenderingType.GUI_ONLY, CullingType.NONE);
        }

        public void ModeFinished()
        {
            Root.Instance.myModeStack.Pop();
        }
    }
}
