using System;

namespace UserInterface.Menus
{
    public class NavigationManager
    {
        public void GoBack(object value0)
        {
        }

        public static NavigationManager Instance { get; set; }

        public Type PreviousNavigationType { get; set; }
    }
}
