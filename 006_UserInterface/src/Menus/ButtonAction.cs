/*
 * Wraps a button action built in one of three ways: from a team-tab selector with or without a
 * value, or from a sound action and a call action. Invoke takes no arguments.
 */
using System;
using UserInterface.Menus.Customization;

namespace UserInterface.Menus
{
    public class ButtonAction
    {
        public ButtonAction(Action<TeamButtonTab> selectElement, object value1)
        {
        }

        public ButtonAction(Action<TeamButtonTab> selectElement)
        {
        }

        public ButtonAction(Action_PlaySFX aPlaySFX, Action_Call aBtnBack)
        {
        }

        public void Invoke()
        {
        }
    }
}
