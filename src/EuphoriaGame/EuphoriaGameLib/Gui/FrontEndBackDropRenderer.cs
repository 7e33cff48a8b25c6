/*
 * Draws the front-end backdrop image. The constructor loads it through Root's content manager, so
 * Root must exist first. Render queues it on the engine's debug renderer at the stored position
 * plus the offset, sized 1920x1080 and tinted by the given color.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Common;
using Nemesis3D;

namespace EuphoriaGame.Gui
{
    public enum LeftButtonType
    {
        NONE
    }

    public enum RightButtonType
    {
        NONE
    }

    public class FrontEndBackDropRenderer
    {
        private Vector2 myPosition;
        private Texture2D myBackDrop;

        public FrontEndBackDropRenderer(Vector2 aPosition, LeftButtonType aLeftButton, RightButtonType aRightButton, bool aShowLogo)
        {
            myPosition = aPosition;
            myBackDrop = Root.Instance.myContentManager.Load<Texture2D>("gfx/gui/Frontend/BackDrop");
        }

        public void Render(Color aColor, Vector2 aOffset)
        {
            Core.Instance.myLogicRenderer.myDebugRenderer.DrawImageAlphaScale(myPosition + aOffset, new Vector2(1920, 1080), myBackDrop, aColor);
        }
    }
}
