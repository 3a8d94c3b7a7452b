/*
 * Tracks whether the swap button is on. IsButtonOn starts false until set.
 */
namespace UserInterface.Menus.Shared
{
    partial class SwapButton
    {
        public bool IsButtonOn { get; set; }
    }
}
