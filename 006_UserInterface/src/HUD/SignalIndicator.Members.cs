/*
 * Gives the signal indicator a holder value typed object.
 */
namespace UserInterface.HUD
{
    partial class SignalIndicator
    {
        public object holder { get; set; }
    }
}
