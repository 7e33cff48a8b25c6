/*
 * Data for an on-screen hint; an empty image name gives a text-only hint.
 */
using Microsoft.Xna.Framework;

namespace Common
{
    public class DisplayHint
    {
        public string myMessage;
        public string myImageName = "";
        public Vector2 myPosition;
        public float myLifeLength;
        public float myFadeTime;
    }
}
