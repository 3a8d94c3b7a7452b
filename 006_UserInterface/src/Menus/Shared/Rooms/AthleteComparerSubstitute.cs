/*
 * A comparer for substitutions. It shows or hides both cards' stats together, and it adds
 * SetDataLeft and SetDataRight overloads whose PitchControlsData goes to each card's fatigueBar
 * rather than to the card itself.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Rooms
{
    public class AthleteComparerSubstitute : AthleteComparerBase, IFastAccess
    {
        public void ShowInfo(bool active)
        {
            athleteLeft.ShowStats(active);
            athleteRight.ShowStats(active);
        }

        /// <summary>
        /// This overloads the base SetDataLeft rather than overriding it. The argument's type
        /// chooses which method runs: PitchControlsData lands here, and AthleteCardDetailsData
        /// reaches the base card details.
        /// </summary>
        public void SetDataLeft(UserInterface.PitchControlsData data)
        {
            athleteLeft.fatigueBar.SetData(data);
        }

        public void SetDataRight(UserInterface.PitchControlsData data)
        {
            athleteRight.fatigueBar.SetData(data);
        }

        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }
}
