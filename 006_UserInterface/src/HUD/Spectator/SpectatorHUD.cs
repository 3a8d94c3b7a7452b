/*
 * Drives the in-match spectator HUD: the constructor hides the sponsor controls, Show wires bridge
 * events and button taps to handlers, Hide removes the same thirteen subscriptions, and Resize
 * lays the widgets out. Sponsor items arrive through SetItems, which slides the sponsor pane in
 * and enables it when the tween completes. Item taps then flow through SponsorItemSelected to the
 * bridge, which selects or uses them. The last valid tapped item is kept so that a repeat tap can
 * act differently from a first tap. Quit requests, from the button or the Back key, raise a
 * confirmation popup owned by this HUD, and only that popup's acceptance leaves the match.
 */
using System.Collections.Generic;
using static UserInterface.AudioTypes;
using BridgeTypes;
using SharedComponents.Utilities.Animation;
using Ixtarex.Casper;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Controls;
using static Ixtarex.Casper.Navigation.Menu;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Game.Base;

namespace UserInterface.Hud.Spectator
{
    public class SpectatorHUD : Shared.Hud.SharedHUD
    {
        public SponsorPane sponsorPane;
        public Energy energy;
        public TargetButton btnTarget;
        public Shared.Hud.StartButton btnStart;
        public MovieClip btnRotate;
        public MovieClip itemDrop;
        public QuitGameButton btnQuit;
        /// <summary>
        /// Last non-null item passed to SponsorItemSelected, compared by reference so that a second
        /// tap on the same button triggers the follow-up action instead of a fresh selection; null
        /// selections leave it unchanged.
        /// </summary>
        SponsorItemButton _currentSelected;

        public SpectatorHUD()
        {
            // The target button, start button and item drop start hidden, and the sponsor pane
            // starts transparent and disabled; SetItems tests Enabled to decide whether to play
            // the slide-in.
            btnTarget.Visible = false;
            btnStart.Visible = false;
            itemDrop.Visible = false;
            sponsorPane.Alpha = 0;
            sponsorPane.Enabled = false;
            itemDrop.MouseEnabled = false;

            // Registers each widget in the base elements map under its HudElement key.
            elements[HudElement.Currency] = energy;
            elements[HudElement.Spectator] = sponsorPane;
            elements[HudElement.SponsoredPlayerHint] = btnTarget;
            elements[HudElement.StartMatchButton] = btnStart;
            elements[HudElement.BtnRotatePowerup] = btnRotate;
            elements[HudElement.UseSponsorItem] = itemDrop;
            elements[HudElement.Quit] = btnQuit;
            // Two layouts of the pane are stored, the second flagged true; SetItems tweens toward
            // the flagged one.
            StoreLayout(sponsorPane);
            StoreLayout(sponsorPane, true);
        }

        public override void SetLanguage()
        {
            base.SetLanguage();
            btnTarget.SetLanguage();
        }

        protected internal override void Show(System.Type previousMenu = null)
        {
            // Each handler added here is removed in Hide, so Show and Hide must alternate; a
            // second Show without Hide would attach duplicates and run each handler twice per
            // event.
            bridge.SponsoredPlayerSet += btnTarget.SetPlayerName;
            bridge.SetSponsorItemsRequested += SetItems;
            bridge.SetEnergyRequested += energy.SetAmount;
            bridge.SetEnergyRequested += sponsorPane.SetEnergy;
            bridge.SponsorInvolved += SetSpectatorInvolvementState;
            bridge.UpdateSponsoredPlayerMarkerRequested += UpdateSponsoredPlayerMarker;
            bridge.KeyPressed += OnKeyPressed;
            bridge.ConfirmationPopupAccepted += OnYes;
            btnTarget.TouchTap += GotoSponsoredPlayer;
            btnStart.TouchTap += OnTapStart;
            btnQuit.TouchTap += OnTapQuit;
            btnRotate.TouchTap += OnTapRotate;
            sponsorPane.ItemSelected += SponsorItemSelected;

            // Both sponsor-item controls are hidden on every show; SponsorItemSelected later
            // reveals one of them.
            this.itemDrop.Visible = false;
            btnRotate.Visible = false;
            base.Show(previousMenu);
        }

        protected internal override void Hide(System.Type nextMenu = null)
        {
            bridge.SponsoredPlayerSet -= btnTarget.SetPlayerName;
            bridge.SetSponsorItemsRequested -= SetItems;
            bridge.SetEnergyRequested -= energy.SetAmount;
            bridge.SetEnergyRequested -= sponsorPane.SetEnergy;
            bridge.UpdateSponsoredPlayerMarkerRequested -= UpdateSponsoredPlayerMarker;
            bridge.SponsorInvolved -= SetSpectatorInvolvementState;
            btnTarget.TouchTap -= GotoSponsoredPlayer;
            btnStart.TouchTap -= OnTapStart;
            bridge.KeyPressed -= OnKeyPressed;
            btnRotate.TouchTap -= OnTapRotate;
            btnQuit.TouchTap -= OnTapQuit;
            sponsorPane.ItemSelected -= SponsorItemSelected;
            bridge.ConfirmationPopupAccepted -= OnYes;

            base.Hide(nextMenu);
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            base.Resize(width, height, widthDifference, heightDifference);
            Align(btnTarget, HorizontalAlignment.Center, VerticalAlignment.Top);
            Align(sponsorPane, HorizontalAlignment.Right, VerticalAlignment.Top);
            // Energy is placed relative to the sponsor pane, so this call follows the pane's own
            // alignment.
            Align(energy, sponsorPane, true);
            Align(btnQuit, HorizontalAlignment.Left, VerticalAlignment.Bottom);
            Align(itemDrop, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(btnStart, HorizontalAlignment.Center, VerticalAlignment.Top);
            Align(btnRotate, HorizontalAlignment.Right, VerticalAlignment.Top);
        }

        void SetItems(List<SponsorItemData> data)
        {
            // Items are replaced on every call, but the slide-in runs only while the pane is still
            // disabled, which lasts until the first tween completes; later refreshes only update
            // the contents.
            sponsorPane.SetItems(data);
            if (!sponsorPane.Enabled)
            {
                sponsorPane.Alpha = 1;
                Realign(sponsorPane, 300, 300);
                // The pane is made opaque, repositioned by Realign, then tweened to its flagged
                // stored layout with a cubic ease-out, and ActivateSponsorPane runs when the tween
                // ends.
                Tween.To(sponsorPane, 1000, new Tween.Args
                {
                    X = GetLayout(sponsorPane, true).X,
                    Y = GetLayout(sponsorPane, true).Y,
                    Ease = SharedComponents.Utilities.Animation.Easing.Cubic.EaseOut,
                    OnComplete = ActivateSponsorPane
                });
            }
        }

        /// <summary>
        /// Tween completion callback: enabling the pane stops SetItems from replaying the slide-in.
        /// </summary>
        private void ActivateSponsorPane(Tween tween, object param)
        {
            sponsorPane.RotateTo(45, 1000);
			itemDrop.Visible = false;
            sponsorPane.Enabled = true;
        }

        void GotoSponsoredPlayer(object sender, TouchEventArgs touchevent)
        {
            bridge.GotoSponsoredPlayer();
        }
        
        /// <summary>
        /// Passes the possibly null screen coordinates to the target button and returns the
        /// minimap's result for index 0 at the world position.
        /// </summary>
        bool UpdateSponsoredPlayerMarker(Vector2 worldPosition, Vector2? screenCoordinates)
        {
            btnTarget.SetTargetCoordinates(screenCoordinates);
            return minimap.SetSpectator(0, worldPosition);
        }

        void SponsorItemSelected(SponsorItemButton selectedItem)
        {
            // A null selection counts as a deselect: the thumbstick tip is turned off and the
            // threshold becomes 5. The threshold is 0 only for a fixed thumbstick with an item
            // selected.
            var isValid = selectedItem != null;
            thumbstick.ShowTipWhenPressed = isValid;
            thumbstick.MovementThreshold = (thumbstick.Fixed && isValid) ? 0 : 5;

            if (isValid)
            {
                // For items other than SPAWN_AT, a first tap only selects; a repeat tap uses the
                // item at the viewport centre, for example 640, 360 on a 1280 by 720 viewport.
                if (selectedItem.Data.sponsorItem.m_type != DBGame.SponsorActionTypes.SPAWN_AT)
                {
                    if (_currentSelected == selectedItem)
                        bridge.UseSponsorItem(selectedItem.Data.id, Stage.LocalViewport.Width * 0.5f, Stage.LocalViewport.Height * 0.5f);
                    else
                        bridge.SelectSponsorItem(selectedItem.Data);
                }
                else
                {
                    // SPAWN_AT items are selected and used on every tap; a repeat tap also picks
                    // drop-from-above and restarts the involvement timer.
                    bridge.SelectSponsorItem(selectedItem.Data);
                    bridge.UseSponsorItem(selectedItem.Data.id, Stage.LocalViewport.Width * 0.5f, Stage.LocalViewport.Height * 0.5f);

                    if (_currentSelected == selectedItem)
                    {
                        bridge.SelectSponsorAction(SponsorAction.DropFromAbove);
                        SetSpectatorInvolvementState();
                    }
                }

                _currentSelected = selectedItem;
            }

            // A null selection falls into the else branch, so the item drop is shown and the
            // rotate button hidden.
            if (selectedItem != null && selectedItem.Data.sponsorItem.m_type == DBGame.SponsorActionTypes.SPAWN_AT)
            {
                btnRotate.Visible = true;
                itemDrop.Visible = false;
            }
            else
            {
                btnRotate.Visible = false;
                itemDrop.Visible = true;
            }
        }

        void OnTapStart(object sender, TouchEventArgs touchEvent)
        {
            bridge.RequestStartLobby();
        }

        void OnTapRotate(object sender, TouchEventArgs touchEvent)
        {
            bridge.SelectSponsorAction(SponsorAction.RotateSpawn);
        }

        void OnKeyPressed(Key key)
        {
            // When the quit button is visible, Back opens the same confirmation it does; otherwise
            // the menu manager reports that going back is not possible.
            if (key == Key.Back)
            {
                if (btnQuit.Visible)
                {
                    var data = new ConfirmationPopupData(this, Strings.Menus.QuitPopUpTitle, Strings.Menus.QuitPopUpDesc, Strings.Menus.ConfirmButton, Strings.Menus.CancelButton);
                    bridge.ShowPopup(PopupType.ConfirmationPopup, data);
                }
                else
                {
                    GameApplication.Instance.GetSystem<Ixtarex.Engine.MenuManager>().ShowCannotGoBack();
                }
            }
        }

        void OnTapQuit(object sender, TouchEventArgs touchEvent)
        {
            var data = new ConfirmationPopupData(this, Strings.Menus.QuitPopUpTitle, Strings.Menus.QuitPopUpDesc, Strings.Menus.ConfirmButton, Strings.Menus.CancelButton);
            bridge.ShowPopup(PopupType.ConfirmationPopup, data);
        }

        void SetSpectatorInvolvementState()
        {
            bridge.PlaySound(StateActions.SpectatorInvolvementStart.ToString());
            // Killing this HUD's timers first makes repeated involvement restart the countdown, so
            // the end sound plays once, SpectatorInvolvementDuration after the latest start.
            ProgressTimer.KillTimersOf(this);
            ProgressTimer.Start(SpectatorInvolvementDuration, OnCompleted, owner: this);
        }

        private void OnCompleted(ProgressTimer timer, object param)
        {
            bridge.PlaySound(StateActions.SpectatorInvolvementEnd.ToString());
        }

        private void OnYes(string popupName, ConfirmationPopupData data)
        {
            // Other owners' popups raise this same event; the owner check keeps their acceptance
            // from leaving the match.
            if (data.owner == this)
                bridge.LeaveMatchResults();
        }

    }
}
