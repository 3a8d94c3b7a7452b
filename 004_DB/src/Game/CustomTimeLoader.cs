using System;

namespace Game
{
    /// <summary>Asks for the current network time for whoever needs it (the daily-login manager on a profile load).</summary>
    public class CustomTimeLoader
    {
        /// <summary>Hands loaded the ticks of networkTime's current time once it has the server's time; else failed.</summary>
        public void CreateRequestForTime(Action<long> loaded, Action failed, NetworkTimeComponent networkTime)
        {
            if (networkTime != null && networkTime.HasSynchronizedTime)
                loaded(networkTime.Now.Ticks);
            else
                failed();
        }
    }
}
