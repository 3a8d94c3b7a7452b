/*
 * A MovieClip subclass in the Training namespace that groups a small athlete card, a star display
 * and an animated card background. It has four protected string constants, a private
 * CheckAnimation and a public AnimIn method.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Cards;
using UserInterface.Menus.Shared.Rooms;

namespace UserInterface.Menus.Training
{
    public class PlayerCardAnimation : MovieClip
    {
        /// <summary>
        /// These are protected, so subclasses can read them, and const, so their values are fixed
        /// at compile time.
        /// </summary>
        protected const string START_EVOLVE_ANIMATION = "startEvolveAnimation";
        protected const string END_EVOLVE_ANIMATION = "endEvolveAnimation";
        protected const string START_TIER_ANIMATION = "startTierAnimation";
        protected const string START_BG_ANIMATION = "startBgAnimation";

        private AthleteCardSmall _evolveCard;

        private StatsStarsTinyRight _averageStars;
        private PlayerCard_backgroundSmallAnimated _animatedBG;

        public PlayerCardAnimation()
        {

        }

        private void CheckAnimation(MovieClip movie)
        {
        }

        public void AnimIn()
        {
        }
    }
}
