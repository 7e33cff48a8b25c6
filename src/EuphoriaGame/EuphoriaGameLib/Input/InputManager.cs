/*
 * Turns keyboard and gamepad state into menu actions that are true only on the frame a button goes
 * down. Update compares each state with the one saved by the previous call, so it should be called
 * once per frame. GetState returns the same shared object every time.
 */
using Microsoft.Xna.Framework.Input;

namespace EuphoriaGame.Input
{
    public class InputManager
    {
        private InputState myState = new InputState();
        private KeyboardState myPreviousKeyboard;
        private GamePadState myPreviousGamePad;

        public void Update(int aPlayerIndex, bool aUseKeyboard)
        {
            // With the keyboard off, an empty state is used, so a key already held when the
            // keyboard is turned back on reads as a new press.
            KeyboardState keyboard = aUseKeyboard ? Keyboard.GetState() : new KeyboardState();
            GamePadState gamePad = GamePad.GetState(aPlayerIndex);
            myState.selectItemInMenu = IsNewPress(gamePad, Buttons.A) || IsNewPress(keyboard, Keys.Enter);
            myState.goBackInMenu = IsNewPress(gamePad, Buttons.B) || IsNewPress(gamePad, Buttons.Back) || IsNewPress(keyboard, Keys.Escape);
            myPreviousKeyboard = keyboard;
            myPreviousGamePad = gamePad;
        }

        public InputState GetState()
        {
            return myState;
        }

        private bool IsNewPress(GamePadState aGamePad, Buttons aButton)
        {
            return aGamePad.IsButtonDown(aButton) && myPreviousGamePad.IsButtonUp(aButton);
        }

        private bool IsNewPress(KeyboardState aKeyboard, Keys aKey)
        {
            return aKeyboard.IsKeyDown(aKey) && myPreviousKeyboard.IsKeyUp(aKey);
        }
    }
}
