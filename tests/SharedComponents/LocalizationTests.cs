/*
 * Checks the static LocalizationManager.LocalizationComponent slot: adding a
 * GameLocalizationComponent to a client world's global components fills it, a server world's
 * component leaves it unchanged, and removing the client's component empties it again.
 */
using Game;
using Ixtarex.Engine;
using SharedComponents.Localization;
using Xunit;

namespace Tests.SharedComponents
{
    public class LocalizationTests : System.IDisposable
    {
        /// <summary>
        /// Each test owns a client world, which Dispose releases.
        /// </summary>
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        [Fact]
        public void OnlyAClientWorldsLocalizationComponentIsTheSharedOne()
        {
            var localization = world.GlobalComponents.AddComponent<GameLocalizationComponent>();
            Assert.Same(localization, LocalizationManager.LocalizationComponent);

            // A server world leaves the client's slot alone; destroying the client's clears it.
            var server = new World(null, true, false);
            server.GlobalComponents.AddComponent<GameLocalizationComponent>();
            Assert.Same(localization, LocalizationManager.LocalizationComponent);
            // The server world is disposed before the client's component is removed, so only that
            // removal can empty the slot.
            server.Dispose();
            world.GlobalComponents.RemoveComponent(localization);
            Assert.Null(LocalizationManager.LocalizationComponent);
        }
    }
}
