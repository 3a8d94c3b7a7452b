/*
 * Checks that an animator event raised through the native entry point is delivered both to that
 * animator's own handlers and to the static global handler. Each test instance builds its own
 * World and disposes it afterwards, so no scene state carries between tests. The assertions show
 * that the game object is the sender for an animator's own handlers, while global handlers get
 * null. They also show that an event string is split at its first colon into a name and the
 * remaining arguments.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Engine
{
    public class AnimatorTests : IDisposable
    {
        /// <summary>
        /// Resolved from the running process itself; it takes an animator's native handle, an event
        /// string and an elapsed time.
        /// </summary>
        [DllImport("__Internal")]
        private static extern void BaseAnimatorComponent_StandIn_Play(IntPtr self, string eventName, float elapsedTime);

        /// <summary>
        /// The field initialiser runs before the constructor body, so the world exists before the
        /// registrations below.
        /// </summary>
        private readonly World world = new World(null, false, false);

        public AnimatorTests()
        {
            Native.Register();
            Ixtarex.NativeStubs.NativeStubs.Register(typeof(AnimatorTests).Assembly);
        }

        public void Dispose()
        {
            world.Dispose();
        }

        /// <summary>
        /// Reads a private field of the event args. A list field is joined with commas, so list and
        /// scalar fields both compare as plain strings. A wrong name or a null value ends in a
        /// NullReferenceException.
        /// </summary>
        private static string Field(AnimatorEventArgs e, string name)
        {
            var value = typeof(AnimatorEventArgs).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(e);
            return value is List<string> list ? string.Join(",", list) : value.ToString();
        }

        [Fact]
        public void EventsReachTheirAnimatorsObjectAndTheGlobalHandlers()
        {
            var hero = world.Root.AddGameObject(null, "Hero");
            var animator = hero.AddComponent<BaseAnimatorComponent>();
            var own = new List<(object, AnimatorEventArgs)>();
            var global = new List<(object, AnimatorEventArgs)>();
            animator.EventHandlers += (s, e) => own.Add((s, e));
            AnimatorEventHandler all = (s, e) => global.Add((s, e));
            // The global handler is static, so the finally block removes it; otherwise it would
            // keep collecting events in later tests.
            BaseAnimatorComponent.GlobalEventHandler += all;
            try
            {
                var self = ((INativeReference)animator).Self;
                // "footstep:left:soft" is expected to become the name "footstep" and the arguments
                // "left:soft", which is a split at the first colon only.
                BaseAnimatorComponent_StandIn_Play(self, "footstep:left:soft", 0.5f);

                var (sender, args) = Assert.Single(own);
                Assert.Same(hero, sender);
                Assert.Equal("footstep", Field(args, "_mName"));
                Assert.Equal("left:soft", Field(args, "_mArguments"));
                Assert.Null(Assert.Single(global).Item1);

                // Another animator's event goes to its own handlers and the global ones only.
                var second = ((INativeReference)hero.AddComponent<BaseAnimatorComponent>()).Self;
                // The own list stays at one entry while the global list reaches two, so
                // per-animator handlers never see another animator's events.
                BaseAnimatorComponent_StandIn_Play(second, "clipEnd", 1f);
                Assert.Single(own);
                Assert.Equal(2, global.Count);
            }
            finally
            {
                BaseAnimatorComponent.GlobalEventHandler -= all;
            }
        }
    }
}
