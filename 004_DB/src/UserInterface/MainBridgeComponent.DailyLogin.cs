using System;

namespace UserInterface
{
    /// <summary>What the daily-login manager tells the menus: a time-limited-event action, a new day, month or year.</summary>
    public partial class MainBridgeComponent
    {
        public event Action<string> TLEAction;

        public event Action NewDayStarted;

        public event Action NewMonthStarted;

        public event Action NewYearStarted;

        public void OnTLEAction(string action)
        {
            TLEAction?.Invoke(action);
        }

        public void InvokeNewDayBool()
        {
            NewDayStarted?.Invoke();
        }

        public void InvokeNewMonthBool()
        {
            NewMonthStarted?.Invoke();
        }

        public void InvokeNewYearBool()
        {
            NewYearStarted?.Invoke();
        }
    }
}
