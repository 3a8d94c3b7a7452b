using System;

namespace UserInterface.Menus.Training
{
    public class CommandManager
    {
        public static void AddCommand(Action<object> saveAssignedPoints)
        {
        }

        public static void AddCommand(object play, object tween)
        {
        }
    }
}
