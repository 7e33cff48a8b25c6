/*
 * Holds the in-game player that loaded spawn segments take as theirs.
 */
using EuphoriaGame.Player;

namespace ConsoleControl.CommandHandling
{
    public class CommandHandler
    {
        public InGamePlayer myIngamePlayer;
    }
}
