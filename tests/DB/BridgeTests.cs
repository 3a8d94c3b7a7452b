/*
 * Checks that a portal animation request made through the main bridge plays the matching clip on a
 * Portal game object's EmbeddedAnimatorComponent. The object has three named clips and a
 * PortalAnimatorComponent wired to the animator. One world update puts it in its closed clip, and
 * each request then switches the clip at once, with no further update.
 */
using System;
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
        public void TheHomeMenusPortalRequestPlaysThePortalsClip()
        {
            var bridge = BridgeComponent.GetBridge<MainBridgeComponent>(world);
            var portal = world.Root.AddGameObject(null, "Portal");
            var animator = portal.AddComponent<EmbeddedAnimatorComponent>();
            animator.AddClip("portal_closed_state", 100);
            animator.AddClip("portal_opening", 1000);
            animator.AddClip("portal_closing", 1000);
            portal.AddComponent<TORBELIX.MainMenu.PortalAnimatorComponent>().Animator = animator;
            // One frame lets the portal component start on its closed clip before any request is
            // made.
            world.Update(1.0 / 60);
            Assert.Equal("portal_closed_state", animator.CurrentClipName);

            // Each request changes CurrentClipName straight away.
            bridge.RequestPortalAnim(PortalAnimation.Active);
            Assert.Equal("portal_opening", animator.CurrentClipName);
            bridge.RequestPortalAnim(PortalAnimation.Hide);
            Assert.Equal("portal_closing", animator.CurrentClipName);
        }
    }
}
