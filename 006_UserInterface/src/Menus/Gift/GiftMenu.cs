/*
 * Runs the gift claim screen. Show hooks bridge events and asks for gifts; the gift callback fills
 * the three slots, moves them off their layout spots and starts the title clip, whose "show_gifts"
 * frame script tweens the slots and button back in. Confirm signals the checkpoint for the current
 * index and pops the menu, and Hide unhooks everything and fades out before the base hide runs.
 */
namespace UserInterface.Menus.Gift
{
    using System;
    using System.Runtime.CompilerServices;
    using Ixtarex.Engine;
    using static Ixtarex.Engine.InputManager;
    using Ixtarex.Casper.Navigation;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Casper.Animation;
    using Ixtarex.Aspects;
    using DBGame;
    using SharedComponents.UserInterface.Utils;
    using SharedComponents.UserInterface.Text;
    using SharedComponents.Localization;
    using SharedComponents.Utilities.Animation.Easing;
    using SharedComponents.UserInterface;
    using BridgeTypes;
    using UserInterface.Shared.Menus;

    [FastAccess]
    public class GiftMenu : Menu
    {
        public MenuBackground background;
        public BodyPartGift gift1;
        public BodyPartGift gift2;
        public WeaponGift weaponGift;
        public ConfirmationButton btnConfirm;
        public TitleAnimation titleAnimation;
        public DescAnimation descAnimation;

        /// <summary>
        /// Used both as the fade-out length in Hide and as the confirm button's entry delay.
        /// </summary>
        private const uint TweenTime = 300;

        private readonly Tween.EaseDelegate _easeIn = Cubic.EaseIn;
        private readonly Tween.EaseDelegate _easeOut = Cubic.EaseOut;

        /// <summary>
        /// Fetched in Show and used by Hide, so Hide relies on Show having run first.
        /// </summary>
        private MainBridgeComponent _bridge;
        /// <summary>
        /// Index of the gift being claimed now, as sent by the bridge; decides which slots look
        /// complete and which checkpoint Confirm signals.
        /// </summary>
        private int _currentGiftIndex;

        public GiftMenu()
        {
            titleAnimation.AddStops();
            descAnimation.AddStops();
        }

        public override void SetLanguage()
        {
            // The weapon slot's caption uses the gift 3 title string rather than a task string.
            btnConfirm.Label.Text = LocalizationExtension.GetLocalizedString(Strings.Menus.ClaimButton);
            titleAnimation.rewardTitle.Text = LocalizationExtension.GetLocalizedString(Strings.Menus.GiftTitle);
            descAnimation.descText.Text = LocalizationExtension.GetLocalizedString(Strings.Menus.GiftDescription);
            gift1.checkBox.title.Text = LocalizationExtension.GetLocalizedString(Strings.Menus.Gift1Task);
            gift2.checkBox.title.Text = LocalizationExtension.GetLocalizedString(Strings.Menus.Gift2Task);
            weaponGift.checkBox.title.Text = LocalizationExtension.GetLocalizedString(Strings.Menus.Gift3Title);
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            Align(background, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(titleAnimation, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(descAnimation, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(gift1, HorizontalAlignment.Left, VerticalAlignment.Center);
            Align(gift2, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(weaponGift, HorizontalAlignment.Right, VerticalAlignment.Center);
            Align(btnConfirm, HorizontalAlignment.Right, VerticalAlignment.Bottom);
            background.Resize(width, height);
        }

        protected internal override void Show(Type previousMenu = null)
        {
            _bridge = this.GetBridge<MainBridgeComponent>();

            btnConfirm.TouchTap += Confirm;
            _bridge.KeyPressed += OnKeyPressed;
            _bridge.GiftsProvided += OnGiftsProvided;

            // When the title clip reaches its "show_gifts" label, PlayGiftAnimation runs, so the
            // slots enter part-way through the title animation.
            titleAnimation.AddFrameScript("show_gifts", PlayGiftAnimation);
            // Kept hidden until PlayGiftAnimation shows and starts it.
            descAnimation.Visible = false;

            // The reply arrives through OnGiftsProvided, which is where the menu is made visible.
            _bridge.RequestGifts();
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            // Handlers are removed before the fade so taps, keys and late gift replies are ignored
            // while fading out.
            btnConfirm.TouchTap -= Confirm;
            _bridge.KeyPressed -= OnKeyPressed;
            _bridge.GiftsProvided -= OnGiftsProvided;

            titleAnimation.RemoveFrameScript(GetFrameIndex("show_gifts"));

            // nextMenu rides along as the completion parameter so MenuHidden can pass it on to the
            // base Hide.
            Tween.To(this, TweenTime, new Tween.Args()
            {
                Alpha = 0,
                OnComplete = MenuHidden,
                OnCompleteParam = nextMenu
            }, null);
        }

        private void OnKeyPressed(Key key)
        {
            // Back is refused while the menu takes input, showing the cannot-go-back notice
            // instead.
            if(key == Key.Back && MouseEnabled)
            {
                GameApplication.Instance.GetSystem<Ixtarex.Engine.MenuManager>().ShowCannotGoBack();
            }
        }

        private void OnGiftsProvided(BodyPart firstGift, BodyPart secondGift, CardData weapon, int currentGiftIndex)
        {
            _currentGiftIndex = currentGiftIndex;

            // Slots at or below the index count as done, and only the slot equal to it animates.
            // Example: index 1 gives gift1 ticked at once, gift2 with a pending tick, weapon
            // unchecked; index -1 leaves all three unchecked.
            gift1.SetTask(firstGift, _currentGiftIndex >= 0, _currentGiftIndex == 0);
            gift2.SetTask(secondGift, _currentGiftIndex >= 1, _currentGiftIndex == 1);
            weaponGift.SetTask(weapon, _currentGiftIndex >= 2, _currentGiftIndex == 2);

            Visible = true;
            TriggerShown();

            // Each slot and the button are moved off their layout position so the tweens in
            // PlayGiftAnimation can bring them back to GetLayout(...).Y.
            Realign(gift1, 0, 600);
            Realign(gift2, 0, 600);
            Realign(weaponGift, 0, 600);
            Realign(btnConfirm, 0, 200);

            titleAnimation.GotoAndPlay("anim_start");
        }

        private void PlayGiftAnimation(MovieClip movie)
        {
            // Slots drop in with a back-out ease at 0, 100 and 200 delays, then each asks itself
            // to tick; only the slot flagged by SetTask plays one.
            Tween.To(gift1, 500, new Tween.Args()
            {
                Y = GetLayout(gift1).Y,
                Ease = Back.EaseOut,
                OnComplete = PlayTickAnimation
            }, null);

            Tween.To(gift2, 500, new Tween.Args()
            {
                Delay = 100,
                Y = GetLayout(gift2).Y,
                Ease = Back.EaseOut,
                OnComplete = PlayTickAnimation
            }, null);

            Tween.To(weaponGift, 500, new Tween.Args()
            {
                Delay = 200,
                Y = GetLayout(weaponGift).Y,
                Ease = Back.EaseOut,
                OnComplete = PlayTickAnimation
            }, null);

            Tween.To(btnConfirm, 500, new Tween.Args()
            {
                Delay = TweenTime,
                Y = GetLayout(btnConfirm).Y,
                Ease = _easeIn
            }, null);

            descAnimation.Visible = true;
            descAnimation.GotoAndPlay("anim_start");
        }

        private void PlayTickAnimation(Tween tween, object param)
        {
            // The tween target is the slot clip that just finished moving.
            var card = tween.Target as Gift;
            card.PlayTickAnimation();
        }

        private void Confirm(object sender, TouchEventArgs touchEvent)
        {
            // Indexes 0, 1 and 2 map to the notebook, tablet and weapon checkpoints; any other
            // index signals nothing but still pops the menu.
            switch(_currentGiftIndex)
            {
                case 0:
                    _bridge.SignalCheckpointReached(Checkpoint.NotebookGiftClaimed);
                    break;

                case 1:
                    _bridge.SignalCheckpointReached(Checkpoint.TabletGiftClaimed);
                    break;

                case 2:
                    _bridge.SignalCheckpointReached(Checkpoint.WeaponGiftClaimed);
                    break;
            }

            MenuStack.Pop();
        }

        private void MenuHidden(Tween tween, object param)
        {
            var firstMenuType = param as Type;

            // The base hide runs only after the fade finishes, and TriggerHidden follows it.
            base.Hide(firstMenuType);
            TriggerHidden();
        }
    }
}
