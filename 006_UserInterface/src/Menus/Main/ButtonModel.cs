/*
 * A button model built from an untyped value and an Action; QuitMenu.AddButton accepts it.
 */
using System;

namespace UserInterface.Menus.Main
{
    public class ButtonModel
    {
        public ButtonModel(object value0, Action refuse)
        {
        }
    }
}
