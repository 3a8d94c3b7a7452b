/*
 * Gives BattingFTUE a way to assign a component by name with an action, and a text lookup by key.
 */
using System;

namespace UserInterface.Menus.FTUE
{
    partial class BattingFTUE
    {
        public void AssignComponent(string value0, Action action)
        {
        }

        public string GetLocalizedText(string value0)
        {
            return default;
        }
    }
}
