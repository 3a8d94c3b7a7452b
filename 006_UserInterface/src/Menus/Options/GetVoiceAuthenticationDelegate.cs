/*
 * Delegate type for callbacks that take one int voice and return nothing.
 */
namespace UserInterface.Menus.Options
{
    public delegate void GetVoiceAuthenticationDelegate(int voice);
}
