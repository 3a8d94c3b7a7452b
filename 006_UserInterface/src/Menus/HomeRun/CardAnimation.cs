/*
 * Plays the card-selection animation for the home-run star picker. ShowAnimation fills each card's
 * picture and years played, starts the show timeline and hooks per-card reveal events.
 * HideAnimation plays the hide timeline for the mode, and SelectedAnimation highlights one card.
 * currentMode must be set before ShowAnimation and stay unchanged until it finishes, because it
 * decides which card events are hooked and unhooked. The completion callback is kept in
 * completeAction, run once, then cleared.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Core;
using Ixtarex.Casper.Wrappers;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Services;
using Game;
using Ixtarex.OnlinePlatform;

namespace UserInterface.Menus.HomeRun
{
    public partial class CardAnimation : MovieClip
    {
        public MovieClip logoTitle;
        public MovieClip logoDescription;

        public CardAthleteAnimation card1;
        public CardAthleteAnimation card2;
        public CardAthleteAnimation card3;
        public CardAthleteAnimation card4;
        public CardAthleteAnimation card5;
        public CardAthleteAnimation card6;

        /// <summary>
        /// Indexed by the selected card and by GameConstants.BASES_ONLOAD_COUNT - 1, so those
        /// indices must be in range.
        /// </summary>
        public CardAthleteAnimation[] Cards;

        private const string SHOW_ANIM_START = "show_anim_start";
        private const string SHOW_CARD1 = "show_card1";
        private const string SHOW_CARD2 = "show_card2";
        private const string SHOW_CARD3 = "show_card3";
        private const string SHOW_CARD4 = "show_card4";
        private const string SHOW_CARD5 = "show_card5";
        private const string SHOW_CARD6 = "show_card6";
        private const string SHOW_ANIM_END = "show_anim_end";
        private const string HIDE_ANIM_START = "hide_anim_start";
        private const string HIDE_ANIM_END = "hide_anim_end";

        /// <summary>
        /// Set by ShowAnimation or HideAnimation and cleared in AnimationComplete after it runs.
        /// </summary>
        private System.Action completeAction;

        private HRStarSelectMode _mode;
        public CardAnimation() : base()
        { }


        public void SetLanguage()
        {
            Language language = Service.Get<Language>();
            
            // The card at BASES_ONLOAD_COUNT - 1 gets the freshman name and tip, both upper-cased.
            Cards[GameConstants.BASES_ONLOAD_COUNT - 1].txtName.text =language.Get("HOME_RUN_FRESHMAN_SELECT").ToUpper();
            Cards[GameConstants.BASES_ONLOAD_COUNT - 1].PlayerDescription.text = language.Get("HOME_RUN_FRESHMAN_TIP").ToUpper();
        }

        public HRStarSelectMode currentMode { set {
                _mode = value;
            } }
        
        public void ShowAnimation(System.Action complete)
        {
            this.Show();
            completeAction = complete;

            foreach(CardAthleteAnimation card in Cards)
            {
                ((RasterClip) card.getChildByName("Image")).Data = DataController.avatarsProperties[(int)card.contentID].Path;
                card.txtYearsPlayed.text = DataController.avatarsProperties[(int)card.contentID].HomerunYearsPlayed.ToString();

                MovieClip yearsPlayed = card.getChildByName<MovieClip>("I_Teniente");
                // The badge shows only above 3 years: 4 shows it, 3 hides it.
                AnimationHelper.SetActive(yearsPlayed, DataController.avatarsProperties[(int)card.contentID].HomerunYearsPlayed > 3);
            }

            gotoAndPlay(SHOW_ANIM_START);

            addMovieEventListener(SHOW_CARD1, ShowCard1);
            addMovieEventListener(SHOW_CARD2, ShowCard2);
            addMovieEventListener(SHOW_CARD3, ShowCard3);
            addMovieEventListener(SHOW_CARD4, ShowCard4);

            // Cards 5 and 6 are hooked only in LEGEND mode, and AnimationComplete unhooks them
            // under the same check.
            if(this._mode == HRStarSelectMode.LEGEND)
            {
                addMovieEventListener(SHOW_CARD5, ShowCard5);
                addMovieEventListener(SHOW_CARD6, ShowCard6);
            }
            
            // The end label runs AnimationComplete, which unhooks the show listeners and calls
            // completeAction.
            addMovieEventListener(SHOW_ANIM_END, AnimationComplete);
        }


        public void HideAnimation(System.Action complete, int selected)
        {
            this.Show();
            completeAction = complete;

            // LEGEND and ALL_STAR each have their own hide timeline. Any other mode plays nothing,
            // but the end listener is still added.
            if (_mode == HRStarSelectMode.LEGEND)
                gotoAndPlay("hide_anim_start");
            else if (_mode == HRStarSelectMode.ALL_STAR)
                gotoAndPlay("hide_allstar_anim_start");
            
            addMovieEventListener(HIDE_ANIM_END, AnimationComplete);
        }


        public void SelectedAnimation(int selected)
        {
            this.Show();
            gotoAndPlay("select_anim_start");
            // selected must be a valid index into Cards.
            Cards[selected].gotoAndPlay("selected_anim_start");
        }


        private void ShowCard1(MovieClip movie)
        {
            card1.ShowCard();

            // The first reveal also switches the clip and both logos to the all-star frames. Any
            // other mode gets the legend frames.
            if(_mode == HRStarSelectMode.ALL_STAR)
            {
                gotoAndStop("show_all_star");
                logoTitle.gotoAndStop("show_all");
                logoDescription.gotoAndStop("show_all");
            }
            else
            {
                gotoAndStop("show_legend");
                logoTitle.gotoAndStop("show_legend");
                logoDescription.gotoAndStop("show_legend");
            }
        }

        private void ShowCard2(MovieClip movie)
        {
            card2.ShowCard();
        }
        
        private void ShowCard3(MovieClip movie)
        {
            card3.ShowCard();
        }
        
        private void ShowCard4(MovieClip movie)
        {
            card4.ShowCard();
        }
        
        private void ShowCard5(MovieClip movie)
        {
            card5.ShowCard();
        }
        
        private void ShowCard6(MovieClip movie)
        {
            card6.ShowCard();
        }


        private void AnimationComplete(MovieClip movie)
        {
            // An event from this clip removes the show listeners, using the same mode check as
            // ShowAnimation. An event from any other clip removes only the hide-end listener.
            if (movie == this)
            {
                removeMovieEventListener(SHOW_CARD1, ShowCard1);
                removeMovieEventListener(SHOW_CARD2, ShowCard2);
                removeMovieEventListener(SHOW_CARD3, ShowCard3);
                removeMovieEventListener(SHOW_CARD4, ShowCard4);

                if(this._mode == HRStarSelectMode.LEGEND)
                {
                    removeMovieEventListener(SHOW_CARD5, ShowCard5);
                    removeMovieEventListener(SHOW_CARD6, ShowCard6);
                }
                removeMovieEventListener(SHOW_ANIM_END, AnimationComplete);
            } else
            {
                removeMovieEventListener(HIDE_ANIM_END, AnimationComplete);
            }

            // The callback runs once and is cleared, so a repeated end event does not call it
            // again.
            if(completeAction != null)
            {
                completeAction();
                completeAction = null;
            }
        }
        
        public void SetGoBack(System.Action<object> GoBack)
        {
            // Every card's navigation click calls the same GoBack handler.
            foreach (CardAthleteAnimation card in Cards)
                card.navItem.clickHandler = GoBack;
        }
    }
}
