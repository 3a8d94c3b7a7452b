/*
 * Takes the go-back action for the player select menu.
 */
using System;

namespace UserInterface.Menus.HRSelectPlayer
{
    public class HRSelectPlayerMenu
    {
        public void SetGoBack(Action<object> onGoBack)
        {
        }
    }
}
