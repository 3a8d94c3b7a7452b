/*
 * Gives SubstituteCurrentPitcher Open and Close methods, each without arguments.
 */
namespace UserInterface.Menus.Substitute
{
    partial class SubstituteCurrentPitcher
    {
        public void Close()
        {
        }

        public void Open()
        {
        }
    }
}
