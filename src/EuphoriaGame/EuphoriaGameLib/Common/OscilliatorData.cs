/*
 * Settings for swinging a named node between a minimum and maximum angle at a set speed.
 */
namespace Common
{
    public class OscilliatorData
    {
        public string myNodeName;
        public float myStartAngle;
        public int myStartDirection;
        public float myRotationSpeed;
        public float myMinAngle;
        public float myMaxAngle;
    }
}
