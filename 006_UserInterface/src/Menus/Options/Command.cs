using System;

namespace UserInterface.Menus.Options
{
    public class Command
    {
        public Command(Action value0)
        {
        }
    }
}
