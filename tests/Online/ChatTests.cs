/*
 * Runs chat and profanity calls between sessions opened on the online test server. Two players
 * subscribe to the same room or channel, and one sends, mutes or kicks while the other listens.
 * Within puts a 10 second limit on any wait for a message or for a listening loop to end.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.OnlinePlatform;
using Xunit;

namespace Tests.Online
{
    public class ChatTests : OnlineTest
    {
        private static async Task<T> Within<T>(Task<T> task)
        {
            // If the 10 second delay finishes first, the task returned by WhenAny is not the given
            // one and the assert fails.
            Assert.Same(task, await Task.WhenAny(task, Task.Delay(10000)));
            return await task;
        }

        [Fact]
        public async Task JoinSendAndReceiveInARoom()
        {
            var alice = await Open("alice");
            var bob = await Open("bob");

            var aliceRoom = await alice.GetService<ChatService>().SubscribeToRoom("lobby", "en", ct: Ct);
            var bobRoom = await bob.GetService<ChatService>().SubscribeToRoom("lobby", "en", ct: Ct);
            // Continuations run asynchronously, so the test does not resume inside the message
            // handler. TrySetResult ignores any message after the first.
            var received = new TaskCompletionSource<ChatMessage>(TaskCreationOptions.RunContinuationsAsynchronously);
            aliceRoom.ChatMessageReceived += (room, message) => received.TrySetResult(message);
            // Listening starts before bob sends, so the message arrives live rather than from
            // history.
            var listening = aliceRoom.StartListening(Ct);

            Assert.True(await bobRoom.SendMessage(new ChatUser { Nickname = "bob" }, "hello", null, Ct));
            var got = await Within(received.Task);
            Assert.Equal("hello", got.Message);
            Assert.Equal("bob", got.Sender.Nickname);
            Assert.False(got.IsHistorical);
            // Both subscribers count as members.
            Assert.Equal(2, aliceRoom.CurrentNumberOfMembers);

            // Stopping ends the listening without it counting as a disconnection.
            aliceRoom.StopListening();
            Assert.NotEqual(ChatRoomState.DisconnectedReplacedConnection, await Within(listening));
            Assert.False(aliceRoom.Listening);
        }

        [Fact]
        public async Task KickedListenerIsDisconnectedAndMutedSenderRefused()
        {
            var alice = await Open("alice");
            var bob = await Open("bob");
            var aliceRoom = await alice.GetService<ChatService>().SubscribeToChannel("general", "en", ct: Ct);
            var bobRoom = await bob.GetService<ChatService>().SubscribeToChannel("general", "en", ct: Ct);

            await aliceRoom.MuteUser(bob.Credential, "spam", 60, Ct);
            // Muted for 60, bob's send is refused with an exception rather than returning false.
            await Assert.ThrowsAsync<OnlineRequestFailedException>(() => bobRoom.SendMessage(new ChatUser(), "hi", null, Ct));

            // Bob listens first so the kick can end his listening loop.
            var listening = bobRoom.StartListening(Ct);
            await aliceRoom.KickUser(bob.Credential, "rude", 60, Ct);
            Assert.Equal(ChatRoomState.DisconnectedReplacedConnection, await Within(listening));
            // After the kick, subscribing again gives null.
            Assert.Null(await bob.GetService<ChatService>().SubscribeToChannel("general", "en", ct: Ct));
        }

        [Fact]
        public async Task ProfanityWordAddedComesBackInTheList()
        {
            var alice = await Open("alice");
            var profanity = alice.GetService<ProfanityService>();
            await profanity.AddWord("heck", "en", true, Ct);

            // Words come back grouped by language.
            Assert.Equal(new[] { "heck" }, (await profanity.ShowWords(Ct)).BadWords["en"]);
        }
    }
}
