/*
 * Gives the partial BallisticBushRoyalIntro class a parameterless Show method.
 */
namespace UserInterface.Menus.Options
{
    partial class BallisticBushRoyalIntro
    {
        public void Show()
        {
        }
    }
}
