/*
 * A text box built with a null format that exposes IFastAccess; its accessors ignore tokens, and a
 * static helper packs a mapped index and a level into one int.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Casper.Text;
using Ixtarex.Aspects;

namespace UserInterface.Menus.ChestInfo
{
    public class TimeTextBox : TextBox, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        public TimeTextBox() : base((Format)null)
        {
        }

        void IFastAccess.SetFastValue(int token , int level, object value)
        {
        }

        object IFastAccess.GetFastValue(int token, int level)
        {
            object fastValue = default(object);
            return fastValue;
        }

        /// <summary>
        /// Synchronized locks on the type, so callers cannot race while creating the map.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected static int ho(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null)
                __FastAccessMap = new Dictionary<FastTokenKey, int>(0);
            int fastIndex;
            if (! __FastAccessMap . TryGetValue(fastTokenKey , out fastIndex))
            {
            }
            // Level goes into bits 24 and up: index 5 with level 2 gives 33554437, and an unmapped
            // key yields index 0.
            fastIndex |= level << 24;
            return fastIndex;
        }
    }
}
