/*
 * Swings an angle back and forth between a minimum and a maximum and turns it into a Y-axis
 * rotation. Update advances the angle by elapsed frames, direction, speed and frame time, bounces
 * it off either limit, and writes the rotation onto the named node of the given instance when one
 * is passed. GetMatrix returns the same rotation without touching any instance.
 */
using Microsoft.Xna.Framework;
using EuphoriaGame;
using Nemesis3D;

namespace EuphoriaGame.GameObjects
{
    public class Osciliator : MovementDecorators
    {
        private Common.OscilliatorData myOscilliatorData;
        private int myCurrentDirection;
        private float myCurrentAngle;

        public Osciliator(Common.OscilliatorData someOscilliatorData)
        {
            myOscilliatorData = someOscilliatorData;
            myCurrentAngle = myOscilliatorData.myStartAngle;
            myCurrentDirection = myOscilliatorData.myStartDirection;
        }

        public void Update(int aElapsedFrame, Instance aInstance)
        {
            myCurrentAngle += aElapsedFrame * myCurrentDirection * myOscilliatorData.myRotationSpeed * Common.Root.Instance.myFrameTime;


            // Overshoot is mirrored back inside the range and the direction flips: with a max of
            // 1.0 and an angle of 1.2, the angle becomes 0.8.
            if(myCurrentAngle > myOscilliatorData.myMaxAngle)
            {
                myCurrentAngle = myOscilliatorData.myMaxAngle - (myCurrentAngle - myOscilliatorData.myMaxAngle);
                myCurrentDirection = -myCurrentDirection;
            }

            if (myCurrentAngle < myOscilliatorData.myMinAngle)
            {
                myCurrentAngle = myOscilliatorData.myMinAngle - (myCurrentAngle - myOscilliatorData.myMinAngle);
                myCurrentDirection = -myCurrentDirection;
            }

            if (aInstance != null)
            {
                aInstance.SetOverRide(myOscilliatorData.myNodeName, Matrix.CreateRotationY(myCurrentAngle));
            }
        }

        public Matrix GetMatrix()
        {
            return Matrix.CreateRotationY(myCurrentAngle);
        }
    }
}
