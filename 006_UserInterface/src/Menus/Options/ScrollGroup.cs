/*
 * Built from a float, a flag and a string, a ScrollGroup then has StartMenuButtons added one at a
 * time.
 */
namespace UserInterface.Menus.Options
{
    public class ScrollGroup
    {
        public ScrollGroup(float value0, bool value1, string value2)
        {
        }

        public void Add(StartMenuButton newGameBtn)
        {
        }
    }
}
