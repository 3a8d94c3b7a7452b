/*
 * Draws a five-star rating from values counted in half stars, so 10 means five full stars and 7
 * means three and a half. StatsStarsBase collects its five star clips into a list on first use and
 * sets each star to a frame such as full, half, empty or a glow state. Where the setters call
 * ShowGhostStar, the star at index maxStars/2 is then marked as the ghost. It can also play the
 * tier-four or tier-five animation on itself. StatsStarBase maps each StatStarType to a named
 * frame, and the Tiny and Small subclasses add no behaviour.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UserInterface.Menus.TeamStats;

namespace UserInterface.Menus.Shared.Rooms
{
    public partial class StatsStarsBase : MovieClip, IFastAccess
    {
        protected const string START_TIER_FOUR_ANIMATION = "startAnimationTierFour";
        protected const string END_TIER_FOUR_ANIMATION = "endAnimationTierFour";
        protected const string START_TIER_FIVE_ANIMATION = "startAnimationTierFive";
        protected const string END_TIER_FIVE_ANIMATION = "endAnimationTierFive";
     
        public StatsStarBase star1;
        public StatsStarBase star2;
        public StatsStarBase star3;
        public StatsStarBase star4;
        public StatsStarBase star5;

        /// <summary>
        /// The order star1 to star5 defines the indices 0 to 4 that every threshold below is
        /// compared against.
        /// </summary>
        List<StatsStarBase> starsList = new List<StatsStarBase>();
        private float starsBase;

        private void FillStarsList()
        {
            // Every method that sets the stars calls this first, and the Count check stops
            // repeated calls from appending the five stars again.
            if (starsList.Count == 0)
                starsList.AddRange(new[] { star1, star2, star3, star4, star5 });
        }

        /// <summary>
        /// Passed to gotoAndPlay as its callback, and leaves the given clip on its "end" frame.
        /// </summary>
        private void StopAnimation(MovieClip movie)
        {
            movie.gotoAndStop("end");
        }

        public void AnimTierFour()
        {
            this.gotoAndPlay(START_TIER_FOUR_ANIMATION, true, StopAnimation);
        }
        
        public void AnimTierFive()
        {
            this.gotoAndPlay(START_TIER_FIVE_ANIMATION, true, StopAnimation);
        }

        /// <summary>
        /// Ignores both arguments; it only logs an error and returns without touching any star.
        /// </summary>
        public void SetData(AthleteAttributeData data, bool animate)
        {
            global::UnityEngine.Debug.LogError("Obsolete, remove");
            return;
        }

        public void SetDataAndAnimate(int currentStars, int maxStars, bool animate)
        {
            FillStarsList();
            // Zero and other even counts are drawn. An odd count only logs a message and leaves
            // every star as it was.
            if (currentStars == 0 || currentStars % 2 == 0)
            {
                if (animate)
                {
                    // Only the exact pair of 4 current out of 8 max plays the tier-four animation.
                    // Other even values set the stars without animating.
                    if (currentStars == 4 && maxStars == 8)
                    {
                        AnimTierFour();
                    }
                    else if (currentStars == 5 && maxStars == 10)
                    {
                        AnimTierFive();
                    }
                }
                starsList.ForEach((star) =>
                {
                    // IndexOf returns a star's position in the list, which requires the five star
                    // fields to be distinct clips.
                    int index = starsList.IndexOf(star);
                    // Dividing by 2f turns half stars into stars, and star i is full when the
                    // result is at least i+1. For example, 6 gives 3.0, so stars 0 to 2 are full
                    // and stars 3 and 4 are empty.
                    if ((currentStars / 2f) >= index + 1)
                    {
                        star.SetData(StatStarType.FULL);
                    }
                    else if ((currentStars / 2f) > index)
                    {
                        star.SetData(StatStarType.HALF);
                    }
                    else
                    {
                        star.SetData(StatStarType.EMPTY);
                    }
                });

                // Runs after the loop so that the ghost frame overwrites whatever frame that star
                // has just been given.
                ShowGhostStar(maxStars);
            }
            else
            {
               global::UnityEngine.Debug.Log("Should not happen anymore!");
            }
        }

        /// <summary>
        /// Unlike the other setters, averageStars is compared in whole stars. For example, 3.6
        /// makes stars 0 to 2 FULL_GLOW, star 3 HALF_GLOW because 3.6 is at least 3.5, and star 4
        /// EMPTY.
        /// </summary>
        public void SetAverageData(float averageStars, int maxStars, bool ghost = false)
        {
            FillStarsList();
            starsList.ForEach((star) =>
            {
                int index = starsList.IndexOf(star);
                if (averageStars >= index + 1)
                {
                    star.SetData(StatStarType.FULL_GLOW);
                }
                else if (averageStars >= index + 0.5f)
                {
                    star.SetData(StatStarType.HALF_GLOW);
                }
                else
                {
                    star.SetData(StatStarType.EMPTY);
                }
            });
            if (ghost)
                ShowGhostStar(maxStars);
            else
                starsList.ForEach(s => s.SetData(StatStarType.HIDDEN));
        }

        /// <summary>
        /// Same as SetDataAndAnimate with animation turned off, including its handling of odd
        /// counts.
        /// </summary>
        public void SetData(int currentStars, int maxStars)
        {
            SetDataAndAnimate(currentStars, maxStars, false);
        }

        public void SetData(int currentStars, int assignedStars, int maxStars)
        {
            FillStarsList();
            starsList.ForEach((star) =>
            {
                int index = starsList.IndexOf(star);
                // current plus assigned is compared against 2(i+1) for a full star and against 2i
                // for a half star. For example, 5 current plus 2 assigned makes 7, so stars 0 to 2
                // are full, star 3 is half and star 4 is empty.
                if ((currentStars + assignedStars) >= (index + 1) * 2)
                    star.SetData(StatStarType.FULL);
                else if ((currentStars + assignedStars) > (index  * 2))
                {
                    // Any assignedStars above zero selects the animated half frame, whichever part
                    // of the total produced the half star.
                    if (assignedStars > 0) star.SetData(StatStarType.HALF_AND_HALF_ANIM);
                    else star.SetData(StatStarType.HALF);
                }
                else
                    star.SetData(StatStarType.EMPTY);
            });

            ShowGhostStar(maxStars);
        }

        private void ShowGhostStar(int maxStars)
        {
            // Integer division picks the ghost index. maxStars 8 gives index 4 and 7 gives 3,
            // while 10 or more matches no star, so no ghost is shown.
            StatsStarBase activeStar = starsList.Where((star) => starsList.IndexOf(star) == maxStars / 2).FirstOrDefault();
            if (activeStar != null) activeStar.SetData(StatStarType.GHOST);
        }

        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }

    /// <summary>
    /// A single star clip whose SetData jumps to the frame named for the given StatStarType.
    /// </summary>
    public class StatsStarBase : MovieClip, IFastAccess
    {
        private const string FULL_FRAME = "full";
        private const string FULL_GLOW_FRAME = "fullGlow";
        private const string HALF_FRAME = "half";
        private const string HALF_GLOW_FRAME = "halfGlow";
        private const string HALF_AND_HALF_FRAME = "halfAndHalf";
        private const string EMPTY_FRAME = "empty";
        private const string HIDDEN_FRAME = "hidden";

        private const string HALF_AND_HALF_ANIM_FRAME = "halfAndHalfAnim";
        private const string HALF_GLOW_ANIM = "halfGlowAnim";
        private const string FULL_GLOW_ANIM = "fullGlowAnim";
        private const string GHOST_FRAME = "ghost";

        /// <summary>
        /// Built separately for each star instance. Every type that the setters above use has an
        /// entry here, and a type missing from it would make the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<StatStarType, string> statFrames = new Dictionary<StatStarType, string>
        {
            { StatStarType.FULL, FULL_FRAME },
            { StatStarType.HALF, HALF_FRAME },
            { StatStarType.HALF_AND_HALF, HALF_AND_HALF_FRAME },
            { StatStarType.EMPTY, EMPTY_FRAME },
            { StatStarType.HIDDEN, HIDDEN_FRAME },
            { StatStarType.HALF_AND_HALF_ANIM, HALF_AND_HALF_ANIM_FRAME },
            { StatStarType.HALF_GLOW, HALF_GLOW_FRAME },
            { StatStarType.FULL_GLOW, FULL_GLOW_FRAME},
            { StatStarType.HALF_GLOW_ANIM, HALF_GLOW_ANIM},
            { StatStarType.FULL_GLOW_ANIM, FULL_GLOW_ANIM},
            { StatStarType.GHOST, GHOST_FRAME }
        };

        public void SetData(StatStarType statStarType)
        {
            gotoAndStop(statFrames[statStarType]);
        }

        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }

    /// <summary>
    /// The Tiny Left and Right and Small Left variants inherit all the star logic and add only
    /// their own fast-access stubs.
    /// </summary>
    public class StatsStarsTinyLeft : StatsStarsBase, IFastAccess
    {
        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }

    public class StatsStarsTinyRight : StatsStarsBase, IFastAccess
    {
        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }

    public class StatsStarsSmallLeft : StatsStarsBase, IFastAccess
    {
        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }
}
