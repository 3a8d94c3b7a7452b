/*
 * Lets the player choose one of three strategy options in two steps. Pressing an option's select
 * button focuses it through SelectSection, and a tap on the panel commits it through
 * SectionChange. SetEnabled(true) must run first, because it subscribes both the tap handler and
 * the button handlers. optionSelected carries the focused option from the button press to the tap.
 * sectionSelected holds the committed section and decides each option's active flag when the
 * option loses focus. A commit tells the player manager about the section and then raises
 * SectionChanged.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Rooms
{
    public partial class AthleteStrategyOptions : MovieClip, IFastAccess
    {
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        public AthleteFiltersOption defensiveLayoutOption;
        public AthleteFiltersOption battingOrderOption;
        public AthleteFiltersOption startingPitcherOption;

        /// <summary>
        /// The last committed section. SelectSection and the tap handler compare against it when
        /// they reset the option that was focused before.
        /// </summary>
        public MenuSection sectionSelected;

        /// <summary>
        /// The option focused by its select button but not yet committed. It is null when nothing
        /// is pending, and a tap in that state only plays the error sound.
        /// </summary>
        AthleteFiltersOption optionSelected;        

        public delegate void SectionChangeDelegate(MenuSection section);
        public event SectionChangeDelegate SectionChanged;

        /// <summary>
        /// Stores the section before anything else, so SectionChanged handlers can read it from
        /// sectionSelected. It then drops any pending focus and updates the player manager before
        /// raising the event.
        /// </summary>
        public void SectionChange(MenuSection section)
        {
            sectionSelected = section;
            if (optionSelected != null)
            {
                // An option counts as active when its Section value plus 3 equals the section's
                // value; for example, an option with Section 2 is active for section 5.
                optionSelected.IsActive = (int)optionSelected.Section + 3 == (int)section;
                optionSelected.State = "Normal";
                optionSelected = null;
            }
            MenuManager.Instance.PlayerManager.UpdateSelectedAthleteStrategyOption(section);
            if (this.SectionChanged != null)
                this.SectionChanged(section);
        }

        public delegate void BackPressedDelegate(object obj);
        public event BackPressedDelegate BackPressed;

        public void PressBack(object obj)
        {
            if (this.BackPressed != null) this.BackPressed(obj);
        }

        public AthleteStrategyOptions()
        {
            this.MultitouchEnabled = false;
        }

        /// <summary>
        /// Enables the panel and all three options together, then subscribes or unsubscribes the
        /// handlers to match.
        /// </summary>
        public void SetEnabled(bool enabled)
        {
            this.IsEnabled = enabled;
            defensiveLayoutOption.IsEnabled = enabled;
            battingOrderOption.IsEnabled = enabled;
            startingPitcherOption.IsEnabled = enabled;

            // Each true call subscribes again, so enabling twice without disabling in between
            // makes every tap and button press run its handler twice.
            if (enabled)
                AddListeners();
            else
                RemoveListeners();
        }

        private void AddListeners()
        {
            //touches
            this.TouchTap += new GenericEventHandler<TouchEventArgs>(AthleteStrategyOptions_TouchTap);

            //buttons
            defensiveLayoutOption.SelectButtonPressed += new EventHandler(SelectSection);
            battingOrderOption.SelectButtonPressed += new EventHandler(SelectSection);
            startingPitcherOption.SelectButtonPressed += new EventHandler(SelectSection);
        }

        /// <summary>
        /// Removal works even with fresh delegate instances, because C# delegates compare equal by
        /// target and method.
        /// </summary>
        private void RemoveListeners()
        {
            //touches
            this.TouchTap -= new GenericEventHandler<TouchEventArgs>(AthleteStrategyOptions_TouchTap);

            //buttons
            defensiveLayoutOption.SelectButtonPressed -= new EventHandler(SelectSection);
            battingOrderOption.SelectButtonPressed -= new EventHandler(SelectSection);
            startingPitcherOption.SelectButtonPressed -= new EventHandler(SelectSection);
        }

        /// <summary>
        /// Moves focus to the option whose button was pressed, after resetting the previously
        /// focused option to Normal with its active flag recomputed. Pressing the same option again
        /// resets it and then focuses it again.
        /// </summary>
        private void SelectSection(object obj)
        {
            // The sender must be an AthleteFiltersOption; the as-cast gives null for anything
            // else, and setting State on it then throws.
            AthleteFiltersOption option = obj as AthleteFiltersOption;
            if (optionSelected != null)
            {
                optionSelected.IsActive = (int)optionSelected.Section + 3 == (int)sectionSelected;
                optionSelected.State = "Normal";
            }
            optionSelected = option;
            option.State = "Focused";
        }

        /// <summary>
        /// Commits the focused option on a tap anywhere on the panel. SectionChange then clears
        /// optionSelected, so the next commit needs a new button press.
        /// </summary>
        private void AthleteStrategyOptions_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            // With nothing focused, the tap only plays the navigation error sound and changes no
            // state.
            if (optionSelected == null)
            {
                MenuManager.Instance.SoundManager.PlaySound(SoundManager.SoundType.Event, "UI_NAV_ERROR");
                return;
            }

            if (optionSelected != null)
            {
                optionSelected.IsActive = (int)optionSelected.Section + 3 == (int)sectionSelected;
                optionSelected.State = "Normal";
            }
            // The focused option's own Section becomes the committed section.
            this.SectionChange(optionSelected.Section);
        }
    }
}
