// Stand-in for the Nemesis3D engine's debug renderer: queues image and text draws, positions in 1920x1080.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Nemesis3D.Utilities.Debugging
{
    public class DebugDraw
    {
        public Vector2 myPosition;
        public Vector2 mySize;
        public Texture2D myImage;
        public string myText;
        public SpriteFont myFont;
        public Color myColor;
    }

    public class DebugRenderer
    {
        public List<DebugDraw> myDraws = new List<DebugDraw>();

        public void DrawImageAlphaScale(Vector2 aPosition, Vector2 aSize, Texture2D aImage, Color aColor, float aDepth = 0)
        {
            myDraws.Add(new DebugDraw { myPosition = aPosition, mySize = aSize, myImage = aImage, myColor = aColor });
        }

        public void DrawTextScale(Vector2 aPosition, string aText, SpriteFont aFont, Color aColor)
        {
            myDraws.Add(new DebugDraw { myPosition = aPosition, myText = aText, myFont = aFont, myColor = aColor });
        }
    }
}
