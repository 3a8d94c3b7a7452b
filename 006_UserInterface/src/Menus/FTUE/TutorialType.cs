/*
 * Names the tutorials, Batting, Career and Welcome, with NONE for when there is no tutorial.
 */
namespace UserInterface.Menus.FTUE
{
    public enum TutorialType
    {
        Batting,
        Career,
        NONE,
        Welcome,
    }
}
