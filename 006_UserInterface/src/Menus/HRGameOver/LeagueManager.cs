using System;

namespace UserInterface.Menus.HRGameOver
{
    public class LeagueManager
    {
        /// <summary>The league-up popup; no file gives its screen, so the caller goes on at once.</summary>
        public void ShowPopup(Action onComplete)
        {
            onComplete?.Invoke();
        }
    }
}
