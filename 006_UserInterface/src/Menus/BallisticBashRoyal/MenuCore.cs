using System;

namespace UserInterface.Menus.BallisticBashRoyal
{
    public class MenuCore
    {
        /// <summary>The menu the royal mode was entered from by the route, and the one otherwise (none until set).</summary>
        public Type RouteEnterLevel { get; set; }

        public Type EnterLevel { get; set; }
    }
}
