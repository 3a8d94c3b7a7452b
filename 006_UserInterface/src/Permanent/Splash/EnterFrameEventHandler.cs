/*
 * Delegate type for handlers that take one object and return nothing.
 */
namespace UserInterface.Permanent.Splash
{
    public delegate void EnterFrameEventHandler(object obj);
}
