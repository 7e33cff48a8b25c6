/*
 * Menu actions for this frame, each true only when its press began.
 */
namespace EuphoriaGame.Input
{
    public class InputState
    {
        public bool selectItemInMenu;
        public bool goBackInMenu;
    }
}
