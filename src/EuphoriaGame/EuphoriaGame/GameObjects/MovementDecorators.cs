/*
 * Contract for a per-frame movement that updates a model instance and exposes its matrix.
 */
using Microsoft.Xna.Framework;
using Nemesis3D;

namespace EuphoriaGame
{
    public interface MovementDecorators
    {
        void Update(int aElapsedFrame, Instance aInstance);
        Matrix GetMatrix();
    }
}
