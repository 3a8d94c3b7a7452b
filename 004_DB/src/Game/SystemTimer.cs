/*
 * Timer holding a running flag, elapsed time, duration and a completion callback. Start supplies
 * the duration and the callback, Update supplies a time step, and two methods lengthen or shorten
 * the duration.
 */
namespace Game
{
    public class SystemTimer
    {
        public delegate void SystemTimerCallback(SystemTimer timer);

        bool m_isRuning;
        float m_timeElapsed;
        float m_duration;

        SystemTimerCallback m_onComplete;

        public void Start(float duration, SystemTimerCallback onComplete)
        {
        }

        public void Update(float dt)
        {
        }

        public void AddToDuration(float seconds)
        {
        }

        public void RemoveFromDuration(float seconds)
        {
        }
    }
}
