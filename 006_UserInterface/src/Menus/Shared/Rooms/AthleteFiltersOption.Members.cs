/*
 * Describes one filter option: a read-only Text accessor, a SetSelected call with an empty body,
 * active and enabled flags that start false, its MenuSection, and a SelectButtonPressed handler
 * that starts null.
 */
using System;

namespace UserInterface.Menus.Shared.Rooms
{
    partial class AthleteFiltersOption
    {
        /// <summary>The button's label field.</summary>
        public Ixtarex.Engine.UI.Flash.Text.Textfield Text { get { return tf; } }

        public void SetSelected(bool battersSelected)
        {
        }

        public bool IsActive { get; set; }

        public bool IsEnabled { get; set; }

        public MenuSection Section { get; set; }

        public EventHandler SelectButtonPressed { get; set; }
    }
}
