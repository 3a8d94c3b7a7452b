using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;

namespace UserInterface.Menus.Substitute
{
    partial class SubstituteMenu
    {
        public void ChangeMenuTo(object valueValue, object previousMenuData)
        {
        }

        public List<object> GetEventHandlers(TouchEventArgs touchEvent, string value1)
        {
            return default;
        }

        public void SelectOption(int index)
        {
        }

        public void SetUpButtonActions(SubstitutePanel value0, int n)
        {
        }

        public void SubstitutionOptionChanged(int value0, bool value1, bool value2, bool value3)
        {
        }

        public object previousMenuData { get; set; }

        public SubstituteMenu.PreviousMenuModeData previousMenuMode { get; set; }

        public class PreviousMenuModeData
        {
            public object Value { get; set; }
        }
    }
}
