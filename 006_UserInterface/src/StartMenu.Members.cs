using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Options
{
    partial class StartMenu
    {
        public void AddOverlay(object menu, object obj)
        {
        }

        public void FitMCIntoScreen(MovieClip _slantsLeftBackground, float firstLicenseScaleY, float value2)
        {
        }

        public object PreviousMenu { get; set; }

        /// <summary>Whether the menu is paused (kept).</summary>
        public bool Paused { get; private set; }

        public void SetPaused(bool paused)
        {
            Paused = paused;
        }

        /// <summary>The menu's own type, as the navigation names menus.</summary>
        public Type type { get { return GetType(); } }
    }
}
