/*
 * Contract for a timed effect; for hints, Update returns true once the effect is over.
 */
namespace EuphoriaGame.TimedEffects
{
    public interface TimedEffect
    {
        bool Update(float aElapsedTime);
        bool IsParalell();
        bool ShouldClear();
        void Clear();
    }
}
