using System;
using System.Collections.Generic;

namespace UserInterface.Menus
{
    public static partial class Common
    {
        /// <summary>Runs the action on each item of the list, in order.</summary>
        public static void Each<T>(this List<T> list, Action<T> action)
        {
            foreach (var item in list)
                action(item);
        }
    }
}
