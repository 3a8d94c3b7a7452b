using System;

namespace UserInterface.Menus.Quest
{
    public class GoalsUtils
    {
        public static string GetTimeLeftFormated(TimeSpan timeSpan, bool value1, string value2)
        {
            return default;
        }
    }
}
