/*
 * A star item shown through show, which takes an int seed.
 */
namespace UserInterface.HUD
{
    public class StarItem
    {
        public void show(int seed)
        {
        }
    }
}
