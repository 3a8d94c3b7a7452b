/*
 * Declares PrologueTips with no members.
 */
namespace UserInterface.Menus.Main
{
    public class PrologueTips
    {
    }
}
