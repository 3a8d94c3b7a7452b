/*
 * Checks that the sound framework reads the editor's setup file and bank into its lookup tables.
 * Each test builds a fresh temp folder holding both files, registers the native bindings, then
 * initializes the framework and loads the two files in that order. Dispose undoes the work in
 * reverse: world, framework, then the folder.
 */
using System;
using System.IO;
using Ixtarex.Engine;
using Ixtarex.VSS;
using Xunit;

namespace Tests.Engine
{
    public class SoundTests : IDisposable
    {
        /// <summary>
        /// One container GUID shared by the setup file and the bank, so the bank's play and stop
        /// lines point at the container the setup file names Jingle.
        /// </summary>
        private const string Jingle = "c0ffee00-0000-0000-0000-000000000001";

        /// <summary>
        /// Every test instance gets its own temp folder, so tests never read each other's files.
        /// </summary>
        private readonly string dir = Directory.CreateTempSubdirectory("vss").FullName;
        private readonly World world = new World(null, false, false);

        /// <summary>
        /// The editor's setup file and a bank: Play_Jingle plays the jingle container, Stop_Jingle stops it.
        /// </summary>
        public SoundTests()
        {
            // Native bindings are registered before the framework is initialized, which is the
            // order the constructor keeps.
            Native.Register();
            Ixtarex.NativeStubs.NativeStubs.Register(typeof(SoundTests).Assembly);
            File.WriteAllText(Path.Combine(dir, "main.vss"), @"{
  ""Actions"": { ""Play_Jingle"": ""a-play"", ""Stop_Jingle"": ""a-stop"" },
  ""Containers"": { ""Jingle"": """ + Jingle + @""" },
  ""Variables"": { ""MusicVolume"": { ""Minimum"": 0, ""Maximum"": 100, ""Default"": 80 } },
  ""StateSets"": { ""GameState"": { ""States"": [ ""Menu"", ""Battle"" ] } }
}");
            // Each bank line after the header is action GUID, verb, container GUID, matching the
            // Actions and Containers of the setup file.
            File.WriteAllText(Path.Combine(dir, "main.bank"), "# action container\na-play play " + Jingle + "\na-stop stop " + Jingle + "\n");
            // Initialize runs before both loads, so the tables they fill exist.
            VoxSoundSystemFramework.Initialize();
            VoxSoundSystemFramework.LoadEditorSetupInfo(Path.Combine(dir, "main.vss"));
            VoxSoundSystemFramework.LoadEditorBankInfo(Path.Combine(dir, "main.bank"));
        }

        public void Dispose()
        {
            world.Dispose();
            VoxSoundSystemFramework.Shutdown();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void LoadsTheEditorsDefinitions()
        {
            // The lookups run both ways: an action label to its GUID, and a container GUID back to
            // its label.
            Assert.Equal("a-play", VoxSoundSystemFramework.actionLabeltoGUID["Play_Jingle"]);
            Assert.Equal("Jingle", VoxSoundSystemFramework.containerGUIDtoLabel[Jingle]);
            Assert.True(VoxSoundSystemFramework.variableDefinitions.ContainsKey("MusicVolume"));
            Assert.True(VoxSoundSystemFramework.stateSetDefinitions.ContainsKey("GameState"));
        }
    }
}
