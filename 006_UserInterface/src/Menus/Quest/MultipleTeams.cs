/*
 * Declares MultipleTeams as a class without members.
 */
namespace UserInterface.Menus.Quest
{
    public class MultipleTeams
    {
    }
}
