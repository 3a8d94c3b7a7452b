using System.Collections.Generic;

namespace UserInterface.Menus.Main
{
    /// <summary>What the sub-menu panel (SubMenu) reads of its data: the description buttons with their new
    /// markers, the hidden buttons' markers, the training-point flags and the layout.</summary>
    public partial class SubMenuData
    {
        public bool seenTrainingPoints;
        public bool trainingPointsUpdated;
        public List<DescriptionButtonData> descriptionButtonsData = new List<DescriptionButtonData>();
        public Dictionary<DescriptionButtonData.NewMarkerType, DescriptionButtonData> hiddenButtonsData =
            new Dictionary<DescriptionButtonData.NewMarkerType, DescriptionButtonData>();
        public object layout;
    }

    public partial struct DescriptionButtonData
    {
        /// <summary>Who set the button's new marker: the server, this device, or (for the hidden manual button) the
        /// achievements.</summary>
        public enum NewMarkerType
        {
            None,
            Server,
            Local,
            Achievements
        }

        public enum NewMarkerColorType
        {
            None
        }

        public NewMarkerType NewMarker;
        public NewMarkerColorType NewMarkerColor;

        /// <summary>The button that shows this data's marker.</summary>
        public SubMenuButton buttonInstance;
    }
}
