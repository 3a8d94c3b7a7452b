/*
 * Shows a pair of athlete cards side by side for comparison. Every call to load card data, load
 * details, register a perk-click callback or reset is passed straight on to the left or the right
 * card, so this class holds no athlete data of its own. Its only other job is to switch the four
 * stat-name labels between a pitcher and a batter frame. StatNameBig and StatNameSmall are label
 * subclasses that add no members of their own.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System;
using System.Collections.Generic;
using UserInterface.Menus.TeamStats;

namespace UserInterface.Menus.Shared.Rooms
{
    public class AthleteComparerBase : MovieClip, IFastAccess
    {
        /// <summary>
        /// The two cards that every Left and Right method forwards to. Reset uses both of them.
        /// </summary>
        public AthleteComparisonCardBase athleteLeft;
        public AthleteComparisonCardBase athleteRight;

        public GenericLabel statName1;
        public GenericLabel statName2;
        public GenericLabel statName3;
        public GenericLabel statName4;

        public MovieClip btnSwap;

        /// <summary>
        /// Holds the four stat-name labels so that one frame change can be applied to all of them.
        /// It starts empty and is filled only by SetLabels.
        /// </summary>
        private List<GenericLabel> statNames = new List<GenericLabel>(4);

        /// <summary>
        /// Virtual so that variants can narrow it. AthleteComparerSolo overrides it to reset only
        /// the left card.
        /// </summary>
        public virtual void Reset()
        {
            athleteLeft.Reset();
            athleteRight.Reset();
        }

        /// <summary>
        /// isPitcher selects the frame that all four labels go to: "pitcher_rating" when true and
        /// "batter_rating" when false.
        /// </summary>
        public void SetLabels(bool isPitcher)
        {
            statNames.Add(statName1);
            statNames.Add(statName2);
            statNames.Add(statName3);
            statNames.Add(statName4);

            statNames.ForEach(a => a.gotoAndStop(isPitcher ? "pitcher_rating" : "batter_rating"));
        }

        /// <summary>
        /// The callback is handed directly to the left card and is not stored here. The Right
        /// version does the same for athleteRight.
        /// </summary>
        public void SetPerkClickCallbackLeft(Action<object> callback)
        {
            athleteLeft.SetPerkClickCallback(callback);
        }

        public void SetPerkClickCallbackRight(Action<object> callback)
        {
            athleteRight.SetPerkClickCallback(callback);
        }

        /// <summary>
        /// Passes details data to the card's SetDetailsData. SetCardDataLeft and SetCardDataRight
        /// are a separate path through SetCardData, and neither method calls the other.
        /// </summary>
        public void SetDataLeft(AthleteCardDetailsData data)
        {
            athleteLeft.SetDetailsData(data);
        }

        public void SetDataRight(AthleteCardDetailsData data)
        {
            athleteRight.SetDetailsData(data);
        }        
        
        public void SetCardDataLeft(AthleteCardBaseData cardData)
        {
            athleteLeft.SetCardData(cardData);
        }

        public void SetCardDataRight(AthleteCardBaseData cardData)
        {
            athleteRight.SetCardData(cardData);
        }

        #region IFastAccess implementation
        /// <summary>
        /// A static map keyed by token and level. This class's SetFastValue never reads it.
        /// </summary>
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }

    public class StatNameBig : GenericLabel, IFastAccess
    {
        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }

    public class StatNameSmall : GenericLabel, IFastAccess
    {
        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }
}
