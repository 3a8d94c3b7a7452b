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
        private readonly List<byte[]> data = new List<byte[]>();
        private readonly GCOnlineSystem.CallbackFunc onResult;
        private readonly GCOnlineSystem.DataCallbackFunc onData;

        public GameCenterTests()
        {
            Native.Register();
            Ixtarex.NativeStubs.NativeStubs.Register(typeof(GameCenterTests).Assembly);
            onResult = (type, json) => results.Add((GCOnlineSystem.CallbackType)type + " " + json);
            onData = (type, pointer, size) =>
            {
                var bytes = new byte[size];
                Marshal.Copy(pointer, bytes, 0, (int)size);
                data.Add(bytes);
            };
        }

        public void Dispose()
        {
            GameCenter_SetSignedIn(false, null);
        }

        [Fact]
        public void CloudSaveNeedsSignInThenKeepsTheData()
        {
            var gameCenter = new GCOnlineSystem();
            gameCenter.RegisterAsyncCallbackInternal(onResult, onData);

            gameCenter.AsyncGetActiveSlotIndex("profile");
            gameCenter.ShowMatchmakingView("{}");
            Assert.Equal(new[] { "ProfileSlotIndexFailed {\"error\":\"not signed in\"}", "AlertLoginGameCenter {}" }, results);

            GameCenter_SetSignedIn(true, "G:1");
            results.Clear();
            gameCenter.AsyncSetActiveSlotIndex("profile", 2);
            var saved = new byte[] { 5, 6, 7 };
            var pinned = GCHandle.Alloc(saved, GCHandleType.Pinned);
            gameCenter.AsyncPushCloudData("profile", pinned.AddrOfPinnedObject(), (uint)saved.Length);
            pinned.Free();
            gameCenter.AsyncFetchCloudData("profile", 2);
            gameCenter.AsyncFetchCloudData("profile", 0);

            Assert.Equal(new[]
            {
                "ProfileSlotIndex {\"profile\":\"profile\",\"index\":2}",
                "CloudFileSaved {\"profile\":\"profile\",\"index\":2,\"size\":3}",
                "CloudFileLoaded {\"profile\":\"profile\",\"index\":2,\"size\":3}",
                "CloudFileLoadFailed {\"error\":\"no data\"}",
            }, results);
            Assert.Equal(saved, Assert.Single(data));
        }
    }
}
