/*
 * A screen on the mode stack; Game1 updates and renders only the top one.
 */
using Microsoft.Xna.Framework;

namespace EuphoriaGame.Modes
{
    public interface Mode
    {
        void Update(GameTime aGameTime);
        void Render(GameTime aGameTime);
    }
}
