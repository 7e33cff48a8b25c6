/*
 * Runs MonoGame's loop at a preferred 1280x720 back buffer. LoadContent builds the engine core and
 * the Root singleton, sets the front-end song only when audio works, and opens on the help mode.
 * Each Update counts a frame, advances the song handler and updates the top mode; Draw clears to
 * black and renders that mode.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Common;
using EuphoriaGame.Modes;

namespace EuphoriaGame
{
    public class Game1 : Game
    {
        private GraphicsDeviceManager myGraphics;

        public Game1()
        {
            myGraphics = new GraphicsDeviceManager(this);
            myGraphics.PreferredBackBufferWidth = 1280;
            myGraphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";
        }

        protected override void LoadContent()
        {
            new Nemesis3D.Core(GraphicsDevice, Content);
            new Root(Content);
            if (Root.Instance.myAudioManager.IsValid())
            {
                Root.Instance.mySongHandler.SetSong(Content.Load<Song>("Music/FrontEnd"));
            }
            Root.Instance.myModeStack.Push(new HelpMode(PlayerIndex.One));
        }

        protected override void Update(GameTime gameTime)
        {
            Root.Instance.myCurrentFrame++;
            Root.Instance.mySongHandler.Update((float)gameTime.ElapsedGameTime.TotalSeconds);
            Root.Instance.myModeStack.Peek().Update(gameTime);
            // The top mode may pop itself during its own Update, so the count is read afterwards
            // and the game exits on the frame the stack empties.
            if (Root.Instance.myModeStack.Count == 0)
            {
                Exit();
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            Root.Instance.myModeStack.Peek().Render(gameTime);
        }
    }
}
