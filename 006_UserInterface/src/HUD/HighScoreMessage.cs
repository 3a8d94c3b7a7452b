/*
 * Declares HighScoreMessage as an empty public class in the HUD namespace.
 */
namespace UserInterface.HUD
{
    public class HighScoreMessage
    {
    }
}
