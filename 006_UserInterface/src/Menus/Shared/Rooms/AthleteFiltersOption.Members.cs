using System;

namespace UserInterface.Menus.Shared.Rooms
{
    partial class AthleteFiltersOption
    {
        public void SetSelected(bool battersSelected)
        {
        }

        public bool IsActive { get; set; }

        public bool IsEnabled { get; set; }

        public MenuSection Section { get; set; }

        public EventHandler SelectButtonPressed { get; set; }
    }
}
