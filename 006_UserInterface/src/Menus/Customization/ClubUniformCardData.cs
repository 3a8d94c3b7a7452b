using System;

namespace UserInterface.Menus.Customization
{
    public class ClubUniformCardData
    {
        public ClubUniformCardData(object value0, object aWAY, string value2, Action value3, bool value4)
        {
        }
    }
}
