/*
 * Represents one of the three monthly reward cards: a claim button, card art loaded through
 * _loader, and state pushed in by MonthlyProgressBar.setRewardCard. The isReadyToClaim and isDone
 * setters switch the button between its claim and no-claim looks. alighPosition places the card
 * horizontally. SetRewardImageByGoalName loads art only when the goal name matches this card's
 * entry in rewardNames.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.Cards;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.Quest
{
    public class MonthlyQuestRewardCard : MovieClip
    {
        public delegate void GoalClaimedDelegate(int id);

        public delegate void BackPressedDelegate();

        public event GoalClaimedDelegate GoalClaimed;

        public event BackPressedDelegate BackPressed;

        public ButtonQuestClaim btnClaim;

        public MovieClip rewardCard;

        public CardAssetLoaderSmall _loader;

        public int index;

        private readonly MovieClip _glow;

        private readonly MovieClip _received;

        private Textfield _receivedTxt;

        private string _alignPosition;

        private int _cardPosition;

        private bool _isDone;

        private bool _isReadyToClaim;

        public MonthlyQuestRewardCard()
        {
            // The glow is a child of btnClaim, so btnClaim must be set before this runs.
            _glow = (MovieClip)btnClaim.getChildByName("glow");
        }

        private void Claim(object o)
        {
        }

        private void Back(object o)
        {
            if (this.BackPressed != null)
            {
                this.BackPressed();
            }
        }

        /// <summary>
        /// Gives the claim look for either value. isDone must be set afterwards because it decides
        /// the final look.
        /// </summary>
        public bool isReadyToClaim
        {
            set
            {
                _isReadyToClaim = value;
                btnClaim.ItemClaim();
            }
        }

        /// <summary>
        /// true shows the claim look and hides the glow. false shows the claim look only if the
        /// card is already ready to claim, and the no-claim look otherwise. No branch turns the
        /// glow back on.
        /// </summary>
        public bool isDone
        {
            set
            {
                if (value)
                {
                    btnClaim.ItemClaim();

                    _glow.visible = false;
                }
                else if (_isReadyToClaim)
                {
                    btnClaim.ItemClaim();
                }
                else
                {
                    btnClaim.ItemNoClaim();
                }
                this._isDone = value;
            }
        }

        public int cardPosition
        {
            set
            {
                this._cardPosition = value;
            }
        }

        public string alighPosition
        {
            set
            {
                // "left" gives x 53 and "right" gives x 160; anything else, including "center",
                // gives x 222. A null value throws on Equals.
                this.rewardCard.x = ((value.Equals("left")) ? 53f : ((!value.Equals("right")) ? 222f : 160f));
                this._alignPosition = value;
            }
        }

        [FastAccess(Name = "MonthlyQuestRewardSetRewardIcon0", Level = -1)]
        public void setRewardImage(string path)
        {
            // After loading, the loader's main clip is made visible and the loader is hidden and
            // shown again.
            _loader.loadImage(path);
            _loader.MainMC.visible = true;
            _loader.Hide();
            _loader.Show();
        }

        public void SetRewardImageByGoalName(string name, string path)
        {
            // index must be a valid position in rewardNames; setRewardCard assigns it.
            if (CurrentMonthlyQuests.Instance.rewardNames[this.index] == name)
            {
                this.setRewardImage(path);
            }
        }
    }
}
