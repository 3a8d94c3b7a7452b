/*
 * DifficultySelection is declared as a class with no members.
 */
namespace UserInterface.Menus.Options
{
    public class DifficultySelection
    {
    }
}
