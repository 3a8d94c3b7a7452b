/*
 * Shares, through a static Instance that starts null, the Type last navigated from and a GoBack
 * entry point.
 */
using System;

namespace UserInterface.Menus
{
    public class NavigationManager
    {
        public void GoBack(object value0)
        {
        }

        public static UserInterface.Menus.NavigationManager Instance { get; set; }

        public Type PreviousNavigationType { get; set; }
    }
}
