/*
 * Gives CareerFTUE a way to assign a component by name with an action, and a text lookup by key.
 */
using System;

namespace UserInterface.Menus.FTUE
{
    partial class CareerFTUE
    {
        public void AssignComponent(string value0, Action value1)
        {
        }

        public string GetLocalizedText(string value0)
        {
            return default;
        }
    }
}
