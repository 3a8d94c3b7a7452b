using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JeevesFramework;
using Xunit;

namespace Tests.Online
{
    public class GameCenterTests : IDisposable
    {
        // The device's side of the Game Center stand-in: the player signs in.
        [DllImport("__Internal")]
        private static extern void GameCenter_SetSignedIn([MarshalAs(UnmanagedType.I1)] bool signedIn, string player);

        private readonly List<string> results = new List<string>();
        private readonly GCOnlineSystem.CallbackFunc onResult;
        private readonly GCOnlineSystem.DataCallbackFunc onData;

        public GameCenterTests()
        {
            Native.Register();
            Ixtarex.NativeStubs.NativeStubs.Register(typeof(GameCenterTests).Assembly);
            onResult = (type, json) => results.Add((GCOnlineSystem.CallbackType)type + " " + json);
            onData = (type, pointer, size) => { };
        }

        public void Dispose()
        {
            GameCenter_SetSignedIn(false, null);
        }

        [Fact]
        public void CloudDataGoesToGameCenterAndItsAnswerComesBack()
        {
            var gameCenter = new GCOnlineSystem();
            gameCenter.RegisterAsyncCallbackInternal(onResult, onData);
            GameCenter_SetSignedIn(true, "G:1");

            var saved = new byte[] { 5, 6, 7 };
            var pinned = GCHandle.Alloc(saved, GCHandleType.Pinned);
            gameCenter.AsyncPushCloudData("profile", pinned.AddrOfPinnedObject(), (uint)saved.Length);
            pinned.Free();
            gameCenter.AsyncFetchCloudData("profile", 0);

            Assert.StartsWith(GCOnlineSystem.CallbackType.CloudFileLoaded + " ", results[results.Count - 1]);
        }
    }
}
