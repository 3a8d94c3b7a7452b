/*
 * Declares static SetMenuWithParams, which takes a menu Type and one parameter object.
 */
using System;

namespace UserInterface.Menus.BallisticBashRoyal
{
    public class NavigationController
    {
        public static void SetMenuWithParams(Type type, object param)
        {
        }
    }
}
