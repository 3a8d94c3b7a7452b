/*
 * Defines an Evolve menu built on MenuPlus and a small parameter class for it. The menu holds a
 * background, a player-card animation, a continue-button animation, a small athlete card and a
 * confirm button. It overrides the MenuPlus show, hide, resize, language and listener hooks.
 */
using DB;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Cards;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.Evolve
{
    /// <summary>
    /// Plain data holder with two public bool flags; a newly constructed instance has both set to
    /// false.
    /// </summary>
    public class EvolveMenuParams
    {
        public bool isSuperAthlete;
        public bool doEvolve;
    }
    public class EvolveMenu : MenuPlus
    {
        private readonly MovieClip _background;
        private readonly PlayerCardAnimation _playerCardAnimationContainer;
        /// <summary>
        /// This resolves to the ContinueBtnAnimation in this namespace, not the one in
        /// UserInterface.Menus.Training, because that namespace is not imported here.
        /// </summary>
        private readonly ContinueBtnAnimation _continueBtnAnimationContainer;
        
        /// <summary>
        /// Unlike the three readonly fields above, this field and _continueButton can be reassigned
        /// after construction.
        /// </summary>
        private AthleteCardSmall _evolveCard;

        private ConfirmButton _continueButton;

        public bool isRisingStar;

        public EvolveMenu()
        {
        }

        private void Init(object param)
        {
        }

        public override void Dispose()
        {
        }

        public override void SetLanguage()
        {
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
        }

        protected internal override void Show(System.Type previousMenu = null)
        {

        }

        protected internal override void Hide(System.Type nextMenu = null)
        {
        }

        protected override void ShowComplete(System.Type previousMenu)
        {
        }

        protected override void AddListeners()
        {
        }

        protected override void RemoveListeners()
        {
        }

        protected override void SetUpButtonsActions()
        {

        }

        void EvolveMenu_TouchTap(object sender, TouchEventArgs touchEvent)
        {
        }

        private void ContinueButtonAction(object o)
        {
        }
    }
}
