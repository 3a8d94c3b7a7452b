/*
 * SingleTeams is declared as a class with no members.
 */
namespace UserInterface.Menus.Quest
{
    public class SingleTeams
    {
    }
}
