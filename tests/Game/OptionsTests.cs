/*
 * Checks that the option provider reads the FPS setting of 30.
 */
using Game;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Game
{
    public class OptionsTests
    {
        [Fact]
        public void GameSettingsOptionsAreRead()
        {
            var world = new World(null, false, false);
            var provider = world.GlobalComponents.AddComponent<OptionProviderComponent>();
            // One update runs before the options are read.
            world.Update(1.0 / 60);

            Assert.Equal(30, provider.Options["FPS"]);
            world.Dispose();
        }
    }
}
