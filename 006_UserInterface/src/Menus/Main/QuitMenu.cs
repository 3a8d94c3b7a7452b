/*
 * Built from an untyped value and a close-app Action, it accepts ButtonModel entries through
 * AddButton.
 */
using System;

namespace UserInterface.Menus.Main
{
    public class QuitMenu
    {
        public QuitMenu(object value0, Action closeApp)
        {
        }

        public void AddButton(ButtonModel buttonModel)
        {
        }
    }
}
