/*
 * Gives SubstitutePitcher a SetLanguage method with no arguments.
 */
namespace UserInterface.Menus.Substitute
{
    partial class SubstitutePitcher
    {
        public void SetLanguage()
        {
        }
    }
}
