/*
 * Runs the disclaimer screen: it lays out a centred, scrollable text panel above a continue button
 * and animates both in when shown. Show fetches the bridge and subscribes handlers to the pane,
 * the continue button, the three link buttons and two bridge events, and Hide removes the same
 * set, so the two calls must stay paired. Tapping a link button asks the bridge for a confirmation
 * popup that carries the tapped button as its owner. When that popup is accepted, the owner picks
 * which external link is requested. Continue reports the disclaimer checkpoint and pops this menu
 * off the stack.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using UserInterface.Shared.Menus;
using static Ixtarex.Engine.InputManager;

namespace UserInterface.Menus.Disclaimer
{
    public class DisclaimerMenu : Menu
    {
        public ConfirmationButton btnContinue;
        public DisclaimerAnim disclaimerAnim;
        public MovieClip background;

        /// <summary>
        /// Holds a single localized entry, which SetLanguage hands to the pane to build its text.
        /// </summary>
        private readonly List<LocId> _disclaimerList = new List<LocId>
        {
            Strings.Menus.DisclaimerText
        };

        /// <summary>
        /// Assigned in Show; Hide and every handler dereference it, so they depend on Show having
        /// run first.
        /// </summary>
        private MainBridgeComponent _bridge;

        public override void SetLanguage()
        {
            btnContinue.Label.Text = Strings.Menus.ConfirmButton.GetLocalizedString();
            disclaimerAnim.panel.disclaimerPane.SetItems(_disclaimerList);
            disclaimerAnim.SetLanguage();
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // The button must be aligned before the pane height is computed, because that formula
            // reads btnContinue.Y.
            Align(btnContinue, HorizontalAlignment.Center, VerticalAlignment.Bottom, 0, 0, true);
            Align(background, HorizontalAlignment.Center, VerticalAlignment.Center, 0, 0, true);

            disclaimerAnim.X = width / 2;
            disclaimerAnim.Y = height / 2;

            disclaimerAnim.panel.backing.Width = width;
            disclaimerAnim.panel.backing.Height = height / 2;

            disclaimerAnim.panel.disclaimerPane.Width = width;
            // The pane runs from the panel centre down to 10 units above the button, e.g. height
            // 1000 and btnContinue.Y 900 give 500 - 100 - 10 = 390.
            disclaimerAnim.panel.disclaimerPane.Height = (height / 2) - (height - btnContinue.Y) - 10f;
            // The panel's origin sits at the screen centre, so shifting left by half the width
            // makes the pane start at the left edge.
            disclaimerAnim.panel.disclaimerPane.X = -width / 2;

            disclaimerAnim.panel.scrollBar.X = (width / 2) - 20f;
            disclaimerAnim.panel.scrollBar.Height = disclaimerAnim.panel.disclaimerPane.Height;

            disclaimerAnim.panel.disclaimerPane.divider.Width = width;

            // Dividing by the current on-screen size and multiplying by the current scale gives
            // the scale that fits each axis, e.g. width 1920 and background.Width 960 at ScaleX
            // 0.5 give 1.0. Taking the larger ratio covers the screen on both axes and crops the
            // overflow.
            var ratioX = (width / background.Width) * background.ScaleX;
            var ratioY = (height / background.Height) * background.ScaleY;
            background.ScaleX = background.ScaleY = Math.Max(ratioX, ratioY);
        }

        protected internal override void Show(Type previousMenu = null)
        {
            Visible = true;
            _bridge = this.GetBridge<MainBridgeComponent>();

            disclaimerAnim.panel.disclaimerPane.Updated += OnScrollPaneUpdate;

            btnContinue.TouchTap += Continue;

            disclaimerAnim.panel.externalLinks.btnEULA.TouchTap += OnTouchTap;
            disclaimerAnim.panel.externalLinks.btnPrivacyPolicy.TouchTap += OnTouchTap;
            disclaimerAnim.panel.externalLinks.btnTermsOfUse.TouchTap += OnTouchTap;

            _bridge.KeyPressed += OnKeyPressed;
            _bridge.ConfirmationPopupAccepted += OnConfirmationPopupAccepted;

            // The button starts hidden and fades in over 500 ms after a 2000 ms delay, so it
            // appears after the panel has settled.
            btnContinue.Alpha = 0;
            Tween.To(btnContinue, 500, new Tween.Args
            {
                Delay = 2000,
                Alpha = 1
            });

            disclaimerAnim.titleAnim.GotoAndPlay(0);
            // The panel starts 290 units below its rest position and transparent. The tween then
            // slides it up with an overshoot, and OnShown signals completion only once this 1700
            // ms sequence ends.
            disclaimerAnim.panel.Y = 290;
            disclaimerAnim.panel.Alpha = 0;

            Tween.To(disclaimerAnim.panel, 500, new Tween.Args
            {
                Delay = 1200,
                Y = 0,
                Alpha = 1,
                Ease = Ixtarex.Casper.Animation.Easing.Back.EaseOut,
                OnComplete = OnShown
            });
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            disclaimerAnim.panel.disclaimerPane.Updated -= OnScrollPaneUpdate;

            btnContinue.TouchTap -= Continue;

            disclaimerAnim.panel.externalLinks.btnEULA.TouchTap -= OnTouchTap;
            disclaimerAnim.panel.externalLinks.btnPrivacyPolicy.TouchTap -= OnTouchTap;
            disclaimerAnim.panel.externalLinks.btnTermsOfUse.TouchTap -= OnTouchTap;

            _bridge.KeyPressed -= OnKeyPressed;
            _bridge.ConfirmationPopupAccepted -= OnConfirmationPopupAccepted;

            // No hide animation runs, so the hidden signal fires straight after the base hide.
            base.Hide(nextMenu);

            TriggerHidden();
        }

        private void OnShown(Tween tween, object param)
        {
            TriggerShown();
        }

        private void OnConfirmationPopupAccepted(string popupName, BridgeTypes.ConfirmationPopupData data)
        {
            // The popup owner is the sender captured in OnTouchTap, matched by reference. Accepted
            // popups owned by anything else fall through and do nothing.
            if (ReferenceEquals(data.owner, disclaimerAnim.panel.externalLinks.btnEULA))
            {
                _bridge.RequestExternalLink(BridgeTypes.ExternalLinkType.EULA);
            }
            else if (ReferenceEquals(data.owner, disclaimerAnim.panel.externalLinks.btnPrivacyPolicy))
            {
                _bridge.RequestExternalLink(BridgeTypes.ExternalLinkType.PrivacyPolicy);
            }
            else if (ReferenceEquals(data.owner, disclaimerAnim.panel.externalLinks.btnTermsOfUse))
            {
                _bridge.RequestExternalLink(BridgeTypes.ExternalLinkType.TermsOfUse);
            }
        }

        private void OnScrollPaneUpdate(ScrollPane scrollPane)
        {
            // ScrollY is clamped to the 0 to 1 range before it drives the bar, e.g. 1.2 becomes 1.
            disclaimerAnim.panel.scrollBar.Value =
                Math.Min(1, Math.Max(0, disclaimerAnim.panel.disclaimerPane.ScrollY));
        }

        private void Continue(object sender, TouchEventArgs touchEvent)
        {
            _bridge.SignalCheckpointReached(BridgeTypes.Checkpoint.Disclaimer);
            MenuStack.Pop();
        }

        private void OnTouchTap(object sender, TouchEventArgs touchEvent)
        {
            var data = new BridgeTypes.ConfirmationPopupData(sender, Strings.Menus.QuitAppTitle,
                Strings.Menus.QuitAppDesc, Strings.Menus.QuitAppYes, Strings.Menus.QuitAppNo);

            _bridge.ShowPopup(BridgeTypes.PopupType.Confirmation, data);
        }

        private void OnKeyPressed(Key key)
        {
            // The cannot-go-back notice appears only while the menu accepts input and no popup is
            // open, so Back is left alone while a popup is showing.
            if (key == Key.Back && MouseEnabled && !_bridge.IsAnyPopupShown())
            {
                GameApplication.Instance.GetSystem<Ixtarex.Engine.MenuManager>().ShowCannotGoBack();
            }
        }
    }
}
