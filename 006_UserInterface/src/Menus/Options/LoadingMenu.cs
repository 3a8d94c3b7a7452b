/*
 * A LoadingMenu is built from a previous menu, a Type and a continue-type object.
 */
using System;

namespace UserInterface.Menus.Options
{
    public class LoadingMenu
    {
        public LoadingMenu(object previousMenu, Type value1, object tYPE_Continue)
        {
        }
    }
}
