// Stand-in for the Nemesis3D engine's renderer: draws the debug renderer's queue with a SpriteBatch.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Nemesis3D.Utilities.Debugging;

namespace Nemesis3D
{
    public enum RenderingType
    {
        GUI_ONLY
    }

    public enum CullingType
    {
        NONE
    }

    public class LogicRenderer
    {
        public DebugRenderer myDebugRenderer = new DebugRenderer();
        private SpriteBatch mySpriteBatch;

        public LogicRenderer(GraphicsDevice aDevice)
        {
            mySpriteBatch = new SpriteBatch(aDevice);
        }

        public void RenderFrame(object aCamera, object aScene, float aTime, RenderingType aRenderingType, CullingType aCullingType)
        {
            PresentationParameters parameters = mySpriteBatch.GraphicsDevice.PresentationParameters;
            Matrix scale = Matrix.CreateScale(parameters.BackBufferWidth / 1920f, parameters.BackBufferHeight / 1080f, 1f);
            mySpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied, null, null, null, null, scale);
            foreach (DebugDraw draw in myDebugRenderer.myDraws)
            {
                if (draw.myFont == null)
                {
                    mySpriteBatch.Draw(draw.myImage, new Rectangle(draw.myPosition.ToPoint(), draw.mySize.ToPoint()), draw.myColor);
                }
                else
                {
                    mySpriteBatch.DrawString(draw.myFont, draw.myText, draw.myPosition, draw.myColor);
                }
            }
            mySpriteBatch.End();
            myDebugRenderer.myDraws.Clear();
        }
    }
}
