/*
 * A one-card comparer that reuses the base forwarding. Its Reset touches only the left card.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Rooms
{
    public class AthleteComparerSolo : AthleteComparerBase, IFastAccess
    {
        /// <summary>
        /// Does not call base.Reset, so athleteRight keeps whatever state it had when Reset is
        /// called.
        /// </summary>
        public override void Reset()
        {
            athleteLeft.Reset();
        }

        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }
}
