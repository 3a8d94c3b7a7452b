/*
 * Holds three preset outfit buttons, sets their localized titles and tracks which one is selected.
 * `SelectedTab` and `SelectedItem` both write the buttons' `Selected` flags, so whichever setter
 * runs last decides what shows as selected.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;

namespace UserInterface.Menus.Character
{
    [Aspect]
    public class PresetOutfits : MovieClip
    {
        public PresetButton preset1, preset2, preset3;

        private PresetButton[] buttons;
        [FastAccess] private PresetButton _selectedTab, _selectedItem;

        public PresetOutfits()
        {
            // The array is built from the button fields as they stand when the constructor runs.
            buttons = new PresetButton[] {preset1, preset2, preset3};
            // The second preset starts out selected.
            SelectedItem = preset2;
        }

        public void SetLanguage()
        {
            preset1.Title.Text = Strings.Menus.CharacterMenuPreset1.GetLocalizedString();
            preset2.Title.Text = Strings.Menus.CharacterMenuPreset2.GetLocalizedString();
            preset3.Title.Text = Strings.Menus.CharacterMenuPreset3.GetLocalizedString();
        }

        [FastAccess]
        public PresetButton SelectedTab
        {
            get { return _selectedTab; }
            set
            {
                // Every button is compared with the new value, so null or a button not among the
                // three clears all three.
                _selectedTab = value;
                preset1.Selected = (_selectedTab == preset1);
                preset2.Selected = (_selectedTab == preset2);
                preset3.Selected = (_selectedTab == preset3);
            }
        }

        [FastAccess]
        public PresetButton SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Only the previous and new buttons are touched; a null value just clears the old
                // selection.
                if (_selectedItem != null)
                {
                    _selectedItem.Selected = false;
                }

                _selectedItem = value;
                if (_selectedItem != null)
                {
                    _selectedItem.Selected = true;
                }
            }
        }
    }
}
