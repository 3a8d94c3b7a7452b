/*
 * Builds the character customisation panel: four tab buttons choose a body-part category, and a
 * pane lists the body-part cards. The panel tracks one selected tab and one selected item.
 * Selecting either turns the Selected flag on for the new one and off for the rest. Height and
 * Running are passed through to the pane, with height converted for the panel's vertical scale.
 */
using System.Collections.Generic;
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Extensions;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Shared.Gear;

namespace UserInterface.Menus.Character
{
    public class CustomisationPanel : MovieClip, IFastAccess
    {
        public TabButton btnHead;
        public TabButton btnTop;
        public TabButton btnBottom;
        public TabButton btnSkin;
        public BodyPartsPane bodyPartsPane;
        public GeneralPanel generalPanel;

        private TabButton _selectedTab;
        private BodyPartItem _selectedItem;

        /// <summary>
        /// Gives each tab its category, which also sets the frame of its icon and highlight clips.
        /// </summary>
        public CustomisationPanel()
        {
            btnHead.Type = TabButton.Head;
            btnTop.Type = TabButton.Top;
            btnBottom.Type = TabButton.Bottom;
            btnSkin.Type = TabButton.Skin;
        }

        public void SetLanguage()
        {
            generalPanel.SetLanguage();
        }

        public TabButton SelectedTab
        {
            get => _selectedTab;
            // Exactly one tab is marked Selected when value is one of the four; null or any other
            // button leaves all four unselected.
            set
            {
                _selectedTab = value;

                btnHead.Selected = _selectedTab == btnHead;
                btnTop.Selected = _selectedTab == btnTop;
                btnBottom.Selected = _selectedTab == btnBottom;
                btnSkin.Selected = _selectedTab == btnSkin;
            }
        }

        public BodyPartItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                // Returning early on the same item avoids clearing and then setting its flag
                // again.
                if (_selectedItem == value)
                    return;

                if (_selectedItem != null)
                    _selectedItem.Selected = false;

                _selectedItem = value;

                if (_selectedItem != null)
                    _selectedItem.Selected = true;
            }
        }

        public void SetData(List<BodyPartCard> data, int selectedIndex)
        {
            // The pane builds its items first, so ItemAt can find the one at selectedIndex.
            bodyPartsPane.SetItems(data, selectedIndex);

            // This writes the backing field, not the property, so no Selected flag changes here
            // and the previously selected item is not cleared.
            _selectedItem = bodyPartsPane.content.ItemAt(selectedIndex);
        }

        /// <summary>
        /// Converts between the pane's own height and the panel's scaled height: with a pane 200
        /// high and ScaleY 0.5, this returns 100, and setting 100 makes the pane 200 again.
        /// </summary>
        public override float Height
        {
            get => bodyPartsPane.Height*ScaleY;
            set => bodyPartsPane.Height = value/ScaleY;
        }

        public bool Running
        {
            get => bodyPartsPane.Running;
            set => bodyPartsPane.Running = value;
        }
    }
}
