// Stand-in: the engine's Flash player as an application system: it keeps the SWF files asked for
// (their art is missing) and ticks the UI ticker on each engine frame.
using System;
using System.Collections.Generic;
using System.IO;
using Ixtarex.Engine.UI.Animation;

namespace Ixtarex.Engine
{
    public partial class FlashEngine : ISystem
    {
        private static readonly FlashEngine Detached = new FlashEngine();

        private readonly List<string> _files = new List<string>();

        /// <summary>The running application's Flash player.</summary>
        public static FlashEngine Instance
        {
            get { return GameApplication.Instance?.GetSystem<FlashEngine>() ?? Detached; }
        }

        /// <summary>Where the program's data files are (two levels above the engine binary).</summary>
        public static string DataRoot
        {
            get { return Path.GetFullPath(Path.Combine(MainLoop.Executable, "..", "..")); }
        }

        /// <summary>The SWF files loaded, in order.</summary>
        public IReadOnlyList<string> Files
        {
            get { return _files; }
        }

        public int ObjectsCreated { get; private set; }

        /// <summary>Loads the SWF file at path, whose symbols the UI classes then use; once per file.</summary>
        public void GetFile(string path)
        {
            if (!_files.Contains(path))
            {
                _files.Add(path);
                LoadLayout(path);
            }
        }

        /// <summary>Counts an object made by the UI code.</summary>
        public void OnObjectCreated(object obj)
        {
            ObjectsCreated++;
        }

        void ISystem.OnCreate()
        {
        }

        void ISystem.OnDestroy()
        {
        }

        void ISystem.OnUpdate(double dt)
        {
            Ticker.Instance.Advance(dt * 1000);
        }

        /// <summary>Makes sure the running application ticks the ticker.</summary>
        internal static void Hook()
        {
            GameApplication.Instance?.GetSystem<FlashEngine>();
        }
    }
}
