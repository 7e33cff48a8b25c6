/*
 * Plays sound effects only when audio could be started. The constructor tries to initialize audio
 * and, on NoAudioHardwareException, leaves the manager invalid, so PlaySound does nothing.
 * Otherwise each PlaySound call loads the named effect under the Sounds content folder and plays
 * it.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace EuphoriaGame
{
    public class AudioManager
    {
        private ContentManager myContentManager;
        private bool myIsValid;

        public AudioManager(ContentManager aContentManager)
        {
            myContentManager = aContentManager;
            try
            {
                SoundEffect.Initialize();
                myIsValid = true;
            }
            catch (NoAudioHardwareException)
            {
            }
        }

        public bool IsValid()
        {
            return myIsValid;
        }

        public void PlaySound(string aName)
        {
            if (myIsValid)
            {
                myContentManager.Load<SoundEffect>("Sounds/" + aName).Play();
            }
        }
    }
}
