// Stand-in: the engine's sound system (built with the parts: it names 007's VSS framework). As the engine
// does, it starts with the application, before its first level: it initializes the VSS framework and loads
// the game's sound setup from the data root, the setup file (Audio/Sound.vss: the labels of the actions
// the game plays) and its one bank (Audio/Sound.bank); it shuts the framework down with the application.
using System.IO;
using System.Runtime.CompilerServices;
using Ixtarex.VSS;

namespace Ixtarex.Engine
{
    public class SoundSystem : ISystem
    {
        [ModuleInitializer]
        internal static void StartWithTheApplication()
        {
            GameApplication.Starting += app => app.GetSystem<SoundSystem>();
        }

        void ISystem.OnCreate()
        {
            VoxSoundSystemFramework.Initialize();
            VoxSoundSystemFramework.LoadEditorSetupInfo(Path.Combine(GlfStream.DataRoot, "Audio", "Sound.vss"));
            VoxSoundSystemFramework.LoadEditorBankInfo(Path.Combine(GlfStream.DataRoot, "Audio", "Sound.bank"));
        }

        void ISystem.OnDestroy()
        {
            VoxSoundSystemFramework.Shutdown();
        }

        void ISystem.OnUpdate(double dt)
        {
        }
    }
}
