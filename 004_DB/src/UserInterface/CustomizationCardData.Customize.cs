using System;
using DB;

namespace UserInterface
{
    // The cards the athlete customization menu (006 Menus/Customization) makes for a club uniform or an equipment element.
    public partial struct CustomizationCardData
    {
        /// <summary>The text the card shows.</summary>
        public string label;
        /// <summary>What pressing the card does.</summary>
        public Action onPress;
        /// <summary>How many of the element the player has.</summary>
        public int itemCount;

        /// <summary>A card of a club uniform (isUniform) or of an athlete element.</summary>
        public CustomizationCardData(string label, Action onPress, bool isUniform) : this()
        {
            this.label = label;
            this.onPress = onPress;
            customizationType = isUniform ? CustomizationType.ClubUniform : CustomizationType.AthleteCustomization;
        }

        /// <summary>A card of an equipment element the player has itemCount of.</summary>
        public CustomizationCardData(string label, AthleteCustomizationElement element, int itemCount, Action onPress, bool isUniform)
            : this(label, onPress, isUniform)
        {
            customizationElement = element;
            customizationElementId = element.m_id;
            this.itemCount = itemCount;
        }
    }
}
