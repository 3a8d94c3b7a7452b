using Game;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Xunit;

namespace Tests.Game
{
    public class OptionsTests
    {
        [Fact]
        public void GameSettingsOptionsAreReadThenApplied()
        {
            var world = new World(null, false, false);
            var provider = world.GlobalComponents.AddComponent<OptionProviderComponent>();
            var applier = world.GlobalComponents.AddComponent<OptionApplierComponent>();
            world.Update(1.0 / 60);

            Assert.Equal(30, provider.Options["FPS"]);
            Assert.Equal(provider.Options, applier.Applied);
            world.Dispose();
        }

        [Fact]
        public void AudioLogLevelFromTheCommandLineMakesThePreloadArguments()
        {
            var world = new World(null, false, false);
            var audio = world.GlobalComponents.AddComponent<AudioSettingsComponentCmdLine>();
            Assert.Null(audio.SoundFXCachePreloadArgs);

            audio.CurrentLogLevel = LogLevel.Warning;

            Assert.Equal(LogLevel.Warning, audio.SoundFXCachePreloadArgs.logLevel);
            world.Dispose();
        }
    }
}
