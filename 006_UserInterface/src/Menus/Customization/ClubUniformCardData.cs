using System;

namespace UserInterface.Menus.Customization
{
    /// <summary>A uniform card of the customization lists: the uniform, which one of the club's two it is,
    /// its name, what pressing it does and whether it is the one worn.</summary>
    public class ClubUniformCardData
    {
        public readonly object uniform;
        public readonly ClubEquipment.UniformType uniformType;
        public readonly string name;
        public readonly bool isSelected;
        private readonly Action pressed;

        public ClubUniformCardData(object value0, ClubEquipment.UniformType aWAY, string value2, Action value3, bool value4)
        {
            uniform = value0;
            uniformType = aWAY;
            name = value2;
            pressed = value3;
            isSelected = value4;
        }

        public void onPress()
        {
            pressed?.Invoke();
        }
    }
}
