/*
 * A MovieClip subclass that groups a small athlete card, a star display, an animated card
 * background and a background clip. It has four protected string constants, a private
 * CheckAnimation taking a MovieClip, and a public AnimIn method.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Cards;
using UserInterface.Menus.Shared.Rooms;

namespace UserInterface.Menus.Evolve
{
    public class PlayerCardAnimation: MovieClip
    {
        protected const string START_EVOLVE_ANIMATION = "startEvolveAnimation";
        protected const string END_EVOLVE_ANIMATION = "endEvolveAnimation";
        protected const string START_TIER_ANIMATION = "startTierAnimation";
        protected const string START_BG_ANIMATION = "startBgAnimation";

        private AthleteCardSmall _evolveCard;

        private StatsStarsTinyRight _averageStars;
        private PlayerCard_backgroundSmallAnimated _animatedBG;
        private MovieClip background;

        /// <summary>
        /// Public, so other code can set these flags directly; both start as false.
        /// </summary>
        public bool animateStars;
        public bool animateBG;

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
