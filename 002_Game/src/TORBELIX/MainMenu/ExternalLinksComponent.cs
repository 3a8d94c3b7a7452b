/*
 * Routes external-link requests from the main menu bridge to the world's game browser. OnActivate
 * attaches ProvideExternalLink to the bridge's ExternalLinkRequested event and OnDeactivate
 * detaches it, so requests are handled only between those two calls. Each link type maps to
 * exactly one game-browser call, and unlisted types do nothing.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Bridging;
using Ixtarex.Engine;
using Ixtarex.Templates;
using SharedComponents.UserInterface;
using Game;
using UserInterface;


namespace TORBELIX.MainMenu
{
    [Ixtarex.Engine.Component("MainMenu/ExternalLinks")]
    [FastAccess]
    public class ExternalLinksComponent : Component
    {
        /// <summary>
        /// Set in OnActivate and OnDeactivate; it stays null when the world has no
        /// MainBridgeComponent, and then no handler is attached.
        /// </summary>
        MainBridgeComponent _bridge;
        public override void OnActivate()
        {
            _bridge = BridgeComponent.GetBridge<MainBridgeComponent>(World);
            if (_bridge != null)
            {
                _bridge.ExternalLinkRequested += ProvideExternalLink;
            }
        }

        public override void OnDeactivate()
        {
            // The bridge is looked up again rather than read from the field, so the handler is
            // removed from whichever bridge the world returns now.
            _bridge = BridgeComponent.GetBridge<MainBridgeComponent>(World);
            if (_bridge != null)
            {
                _bridge.ExternalLinkRequested -= ProvideExternalLink;
            }
        }

        private void ProvideExternalLink(UserInterface.BridgeTypes.ExternalLinkType externalLinkType)
        {
            // A value with no case leaves the switch without doing anything.
            switch (externalLinkType)
            {
                case UserInterface.BridgeTypes.ExternalLinkType.DISCORD:
                    // The null-conditional chain turns each call into a no-op when the component
                    // has no World or the World returns no game browser.
                    World?.GetGameBrowser()?.OpenDiscord();
                    break;

                case UserInterface.BridgeTypes.ExternalLinkType.EULA:
                    World?.GetGameBrowser()?.ShowEULA();
                    break;

                case UserInterface.BridgeTypes.ExternalLinkType.FACEBOOK:
                    World?.GetGameBrowser()?.OpenFacebook();
                    break;

                case UserInterface.BridgeTypes.ExternalLinkType.FORUM:
                    World?.GetGameBrowser()?.ShowForum();
                    break;

                case UserInterface.BridgeTypes.ExternalLinkType.PRIVACYPOLICY:
                    World?.GetGameBrowser()?.ShowPrivacyPolicy();
                    break;

                case UserInterface.BridgeTypes.ExternalLinkType.SURVEYMONKEY:
                    World?.GetGameBrowser()?.OpenSurveyMonkey();
                    break;

                case UserInterface.BridgeTypes.ExternalLinkType.TERMSSOFUSE:
                    World?.GetGameBrowser()?.ShowTermsOfUse();
                    break;
            }
        }
    }
}
