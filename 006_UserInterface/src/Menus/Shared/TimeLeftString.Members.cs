using System;

namespace UserInterface.Menus.Shared
{
    partial class TimeLeftString
    {
        public void SetMode(object cENTURY, object timeLeft)
        {
        }

        public void UpdateString(TimeSpan m_royalTimeLeft)
        {
        }

        public string TimeLeft { get; set; }
    }
}
