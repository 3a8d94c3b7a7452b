/*
 * Starts a connection through a static call that takes an Action.
 */
using System;

namespace UserInterface.Menus.Main
{
    public class ConnectionManager
    {
        public static void StartConnection(Action value0)
        {
        }
    }
}
