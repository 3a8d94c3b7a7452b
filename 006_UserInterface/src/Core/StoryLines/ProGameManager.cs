/*
 * Derives ProGameManager from GameManager without adding members, so it has GameManager's members
 * unchanged.
 */
namespace UserInterface.Core.StoryLines
{
    public class ProGameManager : GameManager
    {
    }
}
