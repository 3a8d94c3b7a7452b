using System;

namespace UserInterface.Menus.Main
{
    partial class BackgroundFlashes
    {
        public void ForEachObject(Action value0)
        {
        }
    }
}
