/*
 * Global options; the music level is the volume songs settle at.
 */
namespace Common
{
    public class OptionsData
    {
        public float myMusicLevel = 1.0f;
    }
}
