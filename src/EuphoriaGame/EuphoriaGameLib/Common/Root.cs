/*
 * Holds the game's shared state in one static Instance, which the constructor sets. Root must
 * therefore be created before any code reads Root.Instance, and Game1 does this in LoadContent. A
 * second Root would replace the first. The fields carry the content manager, the mode stack whose
 * top runs each frame, input, audio, songs, the command handler's player, options and a frame
 * counter.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ConsoleControl.CommandHandling;
using EuphoriaGame;
using EuphoriaGame.Input;
using EuphoriaGame.Modes;

namespace Common
{
    public class Root
    {
        public static Root Instance;
        public float myFrameTime = 1.0f / 60.0f;
        public int myCurrentFrame;
        public ContentManager myContentManager;
        public List<Texture2D> myGuiTextures = new List<Texture2D>();
        public Stack<Mode> myModeStack = new Stack<Mode>();
        public InputManager myInputManager = new InputManager();
        public AudioManager myAudioManager;
        public SongHandler mySongHandler = new SongHandler();
        public CommandHandler myCommandHandler = new CommandHandler();
        public OptionsData GlobalOptionsData = new OptionsData();

        public Root(ContentManager aContentManager)
        {
            Instance = this;
            myContentManager = aContentManager;
            myAudioManager = new AudioManager(aContentManager);
        }

        public void AddGuiTexture(Texture2D aTexture)
        {
            myGuiTextures.Add(aTexture);
        }
    }
}
