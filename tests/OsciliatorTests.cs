/*
 * Checks that Osciliator writes a Y-rotation override for its node, equal to GetMatrix, and turns
 * back at each angle limit.
 */
using System;
using Microsoft.Xna.Framework;
using Common;
using EuphoriaGame.GameObjects;
using Nemesis3D;
using Xunit;

namespace EuphoriaGame.Tests
{
    public class OsciliatorTests
    {
        [Fact]
        public void AnOsciliatorSwingsItsNodeBetweenItsAnglesTurningBackAtEach()
        {
            TheGame.Start();
            Osciliator osciliator = new Osciliator(new OscilliatorData { myNodeName = "Arm", myStartAngle = 0f, myStartDirection = 1, myRotationSpeed = 6f, myMinAngle = -0.5f, myMaxAngle = 0.5f });
            Instance instance = new Instance();
            // At 0.1 per frame: 4 frames reach 0.4; 2 more hit 0.5 and return to 0.4; 2 more give
            // 0.2; 10 hit -0.5 and return to -0.2; 1 more gives -0.1.
            foreach ((int frames, float angle) in new[] { (4, 0.4f), (2, 0.4f), (2, 0.2f), (10, -0.2f), (1, -0.1f) })
            {
                osciliator.Update(frames, instance);
                Matrix matrix = instance.myOverRides["Arm"];
                Assert.Equal(angle, Math.Atan2(matrix.M31, matrix.M11), 4);
                Assert.Equal(osciliator.GetMatrix(), matrix);
            }
        }
    }
}
