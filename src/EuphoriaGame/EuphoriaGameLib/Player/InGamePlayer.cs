/*
 * Empty player type that segments and the command handler refer to.
 */
namespace EuphoriaGame.Player
{
    public class InGamePlayer
    {
    }
}
