/*
 * Runs the victory screen. When shown, it subscribes its call-to-action widget to the game
 * bridge's add and clear requests, turns off its own mouse input, and posts a win-game message. On
 * Hide it unsubscribes the same handlers. The bridge is fetched only when the menu is added to the
 * stage, so Show depends on that having happened first.
 */
using System;
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Contexts;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using UserInterface.Shared.Hud;

namespace UserInterface.Menus.Victory
{
    public class VictoryMenu : Menu, IFastAccess
    {
        public CallToAction callToAction;

        protected GameBridgeComponent bridge;

        public override void SetLanguage()
        {
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            bridge =
                this.GetBridge<GameBridgeComponent>();
        }

        protected internal override void Show(Type previousMenu = null)
        {
            // These subscriptions are removed again in Hide; calling Show twice without Hide in
            // between would attach each handler twice.
            bridge.AddCallToActionMessageRequested += callToAction.ShowMessage;
            bridge.ClearCallToActionMessagesRequested += callToAction.Clear;

            base.Show(previousMenu);

            MouseEnabled = false;
            
            // Builds a local win notification with duration 2000, priority 0 and localised text,
            // and sends it straight to the widget without going through the bridge.
            callToAction.ShowMessage(new MessageData() {
                Config = new DBGame.Notification()
                {
                    m_name = DBGame.NotificationType.ACTION_CALLTOACTION_WIN_GAME,
                    m_duration = 2000,
                    m_priority = 0,
                    m_text = Strings.ActionPhase.CallToActionWinGame.GetLocalizedString()
                }
            });
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            // Removes exactly the handlers that Show added.
            bridge.AddCallToActionMessageRequested -= callToAction.ShowMessage;
            bridge.ClearCallToActionMessagesRequested -= callToAction.Clear;

            base.Hide(nextMenu);
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // Keeps the call-to-action centred at the top after every resize; the size arguments
            // are not used here.
            Align(callToAction, HorizontalAlignment.Center, VerticalAlignment.Top);
        }
    }
}
