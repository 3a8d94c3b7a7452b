/*
 * Delegate type for callbacks taking one object, as one start_transition overload accepts.
 */
namespace UserInterface.Permanent.Splash
{
    public delegate void TimerCallback(object obj);
}
