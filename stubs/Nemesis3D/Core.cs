// Stand-in for the Nemesis3D engine's core: only the content and the renderer that Euphoria reaches.
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Nemesis3D
{
    public class Core
    {
        public static Core Instance;
        public ContentManager myContent;
        public LogicRenderer myLogicRenderer;

        public Core(GraphicsDevice aDevice, ContentManager aContent)
        {
            Instance = this;
            myContent = aContent;
            myLogicRenderer = new LogicRenderer(aDevice);
        }
    }
}
