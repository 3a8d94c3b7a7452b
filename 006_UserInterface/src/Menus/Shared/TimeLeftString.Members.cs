using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared
{
    partial class TimeLeftString
    {
        /// <summary>The countdown shown in a clip of a menu (kept), under the menu id it is known by.</summary>
        public TimeLeftString(MovieClip clip, bool value1, MenuId menuId)
        {
            Clip = clip;
        }

        /// <summary>The countdown to an end date (an event's end), shown in a clip.</summary>
        public TimeLeftString(DateTime endDate, MovieClip clip)
        {
            Clip = clip;
            timeLeft = endDate - DateTime.UtcNow;
        }

        public MovieClip Clip { get; }

        public void SetMode(object cENTURY, object timeLeft)
        {
        }

        public void UpdateString(TimeSpan m_royalTimeLeft)
        {
        }

        public string TimeLeft { get; set; }

        /// <summary>Called once the countdown is hidden.</summary>
        public Action<UserInterface.Core.IMenu> HideComplete { get; set; }

        /// <summary>Hides the countdown's clip, then calls HideComplete.</summary>
        public void Hide()
        {
            if (Clip != null)
                Clip.Visible = false;
            HideComplete?.Invoke(null);
        }

        public void Dispose()
        {
            Clip?.RemoveFromParent();
        }
    }
}
