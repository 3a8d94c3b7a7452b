/*
 * Declares static SafeClick, which takes an Action.
 */
using System;

namespace UserInterface.Menus
{
    public class ClickUtils
    {
        public static void SafeClick(Action value0)
        {
        }
    }
}
