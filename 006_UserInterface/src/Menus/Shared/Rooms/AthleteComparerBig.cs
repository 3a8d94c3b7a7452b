/*
 * A comparer variant that adds no behaviour of its own. It inherits all the two-card forwarding
 * from AthleteComparerBase, and its fast-access setter is empty.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Rooms
{
    public class AthleteComparerBig : AthleteComparerBase, IFastAccess
    {
        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }
}
