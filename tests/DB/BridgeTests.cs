using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using Xunit;

namespace Tests.DB
{
    public class BridgeTests : IDisposable
    {
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        [Fact]
        public void TheUisRequestReachesTheGameAndItsAnswerComesBack()
        {
            var bridge = BridgeComponent.GetBridge<MainBridgeComponent>(world);
            Assert.Same(bridge, BridgeComponent.GetBridge<SharedBridgeComponent>(world));

            var reached = new List<Checkpoint>();
            bridge.StartUpConfigRequested += () => bridge.ProvideStartUpConfig(new StartUpConfig { disclaimer = true });
            bridge.CheckpointReached += checkpoint =>
            {
                switch (checkpoint)
                {
                    case Checkpoint.DisclaimerAgreed:
                    case Checkpoint.WeaponEventStarted:
                        reached.Add(checkpoint);
                        break;
                }
            };
            StartUpConfig config = default;
            bridge.StartUpConfigProvided += c => config = c;

            bridge.RequestStartUpConfig();
            bridge.SignalCheckpointReached(Checkpoint.Disclaimer);
            bridge.SignalCheckpointReached(Checkpoint.CP_EnterEvent);

            Assert.True(config.disclaimer);
            Assert.Equal(new[] { Checkpoint.DisclaimerAgreed, Checkpoint.WeaponEventStarted }, reached);
        }

        [Fact]
        public void TheHomeMenusPortalRequestPlaysThePortalsClip()
        {
            var bridge = BridgeComponent.GetBridge<MainBridgeComponent>(world);
            var portal = world.Root.AddGameObject(null, "Portal");
            var animator = portal.AddComponent<EmbeddedAnimatorComponent>();
            animator.AddClip("portal_closed_state", 100);
            animator.AddClip("portal_opening", 1000);
            animator.AddClip("portal_closing", 1000);
            portal.AddComponent<TORBELIX.MainMenu.PortalAnimatorComponent>().Animator = animator;
            world.Update(1.0 / 60);
            Assert.Equal("portal_closed_state", animator.CurrentClipName);

            bridge.RequestPortalAnim(PortalAnimation.Active);
            Assert.Equal("portal_opening", animator.CurrentClipName);
            bridge.RequestPortalAnim(PortalAnimation.Hide);
            Assert.Equal("portal_closing", animator.CurrentClipName);
        }

        [Fact]
        public void AChestAnimationTakesAsLongAsTheChestOfThatIndexAnswers()
        {
            var bridge = BridgeComponent.GetBridge<MainBridgeComponent>(world);
            Assert.Equal(0u, bridge.RequestChestAnim(0, ChestAnimation.Open));

            for (int chest = 0; chest < 3; chest++)
            {
                int index = chest;
                bridge.ChestAnimRequested += (i, animation) => i == index && animation == ChestAnimation.Opening ? 400u * (uint)(index + 1) : 0u;
            }

            Assert.Equal(800u, bridge.RequestChestAnim(1, ChestAnimation.Open));
            Assert.Equal(0u, bridge.RequestChestAnim(1, ChestAnimation.Leaving));
        }

        [Fact]
        public void PopupsAndTheLoadingScreenWaitForARootToAnswer()
        {
            var bridge = BridgeComponent.GetBridge<SharedBridgeComponent>(world);
            Assert.False(bridge.CanShowPopups);
            Assert.False(bridge.IsAnyPopupShown());

            var shown = new List<PopupType>();
            bridge.ShowPopupRequested += (type, param) => shown.Add(type);
            bridge.IsAnyPopupShownRequested += () => shown.Count > 0;
            NotificationPopupData confirmed = null;
            bridge.NotificationPopupConfirmed += (name, data) => confirmed = data;

            var data = new NotificationPopupData(this, "TITLE", "MESSAGE", "OK");
            bridge.ShowPopup(PopupType.Notification, data);
            bridge.ConfirmNotificationPopup("NotificationPopup", data);

            Assert.True(bridge.CanShowPopups);
            Assert.True(bridge.IsAnyPopupShown());
            Assert.Equal(new[] { PopupType.Notification }, shown);
            Assert.Same(data, confirmed);
        }
    }
}
