/*
 * Drives the social services across two player sessions: friend requests and connections, social
 * profiles, and clans with membership, wall notifications, custom fields and approval-gated
 * joining. In each test one session changes state on the server, and a second session or a clan
 * object checks the change. Clan objects returned by CreateClan and GetClan keep a local copy, and
 * some calls such as GetAllMembers, GetField and AcceptPendingRequest update that copy in place.
 */
using System.Linq;
using System.Threading.Tasks;
using Ixtarex.OnlinePlatform;
using Xunit;

namespace Tests.Online
{
    public class SocialTests : OnlineTest
    {
        [Fact]
        public async Task FriendRequestAcceptedMakesFriendsWithSocialProfiles()
        {
            var alice = await Open("alice");
            var bob = await Open("bob");
            // The status line is set before the friendship exists, yet it later shows up in the
            // other player's connection entry.
            await bob.GetService<SocialProfileService>().UpdateStatusLine(Ct, "playing");

            // Asking for a connection returns the request list, and the new request starts out
            // pending until the receiver acts on it.
            var sent = Assert.Single(await alice.GetService<SocialService>().GetAddConnectionRequest(bob.FedId, ct: Ct));
            Assert.Equal("pending", sent.Status);
            var pending = Assert.Single(await bob.GetService<SocialService>().GetPendingRequests(ct: Ct));
            Assert.Equal(alice.FedId, pending.Requester);
            // The receiver accepts the request by the Id of its pending entry, and the returned
            // request reports "accepted".
            Assert.Equal("accepted", (await bob.GetService<SocialService>().MakeChoiceOnPendingRequest(SocialApi.RequestOperation.accept, pending.Id, Ct)).Status);

            var friend = Assert.Single(await alice.GetService<SocialService>().ListConnections(ct: Ct));
            Assert.Equal("bob", friend.Name);
            Assert.Equal("playing", friend.StatusLine);
            // FedId is cast to string so it can be compared with the connection entry's string
            // FedId.
            Assert.Equal((string)bob.FedId, friend.FedId);
            Assert.Equal("alice", (await bob.GetService<SocialService>().ListConnections(ct: Ct)).Single().Name);
            Assert.Equal("bob", (await alice.GetService<SocialProfileService>().GetSocialProfile(Ct, bob.FedId)).Name);

            // Deleting the connection on the receiver's side also removes it from the requester's
            // list.
            await bob.GetService<SocialService>().DeleteConnectionRequest(alice.FedId, ct: Ct);
            Assert.Empty(await alice.GetService<SocialService>().ListConnections(ct: Ct));
        }

        [Fact]
        public async Task ClanMembersAndTheClanWall()
        {
            var alice = await Open("alice");
            var bob = await Open("bob");
            var clan = await alice.GetService<ClanService>().CreateClan(Ct, "Red Team", clanDescription: "the reds");
            Assert.True(clan.IsOwner(alice.FedId));

            await bob.GetService<ClanService>().JoinClan(Ct, clan.Id);
            // The joiner's copy of the clan lists members in the order they joined, and Me is the
            // joiner's own entry.
            var seen = await bob.GetService<ClanService>().GetClan(Ct, clan.Id, true);
            Assert.Equal(new[] { "alice", "bob" }, seen.Members.Select(x => x.Name));
            Assert.Equal("bob", seen.Me.Name);
            // Joining also records the clan id in the joiner's social profile groups.
            Assert.Equal(new[] { clan.Id }, (await bob.GetService<SocialProfileService>().GetSocialProfile(Ct, Credential.Me)).Groups);
            // The lowercase keyword "red" finds the clan named "Red Team".
            Assert.Equal("Red Team", (await alice.GetService<ClanService>().SearchClanByKeywords("Clan", "red", ct: Ct)).Single().Name);

            // An owner's notification travels on the group wall and comes back as an alert.
            await clan.GetAllMembers(Ct);
            // GetAllMembers has filled the owner's member list, and GetMember takes the joiner's
            // entry from it as the member the notification is about.
            await clan.SendNotification(Ct, ClanNotifictionType.MemberJoined, clan.GetMember(bob.FedId), null);
            // The alert is read through the joiner's copy of the clan: TriggeredBy is the owner
            // who sent it, and Receiver is the member named in the notification.
            var alert = Assert.Single(await seen.GetLastAlerts(Ct));
            Assert.Equal(ClanNotifictionType.MemberJoined, alert.ExtraFields.Type);
            Assert.Equal("alice", alert.ExtraFields.TriggeredBy.Name);
            Assert.Equal("bob", alert.ExtraFields.Receiver.Name);
            Assert.Equal("alice", alert.OriginalPost.Sender.Nickname);

            // An increment made through the member's copy changes the shared field. The owner then
            // reads 5, with 0 as the default, and its CustomProperties hold the same value after
            // that read.
            await seen.IncrementField("_trophies", 5, Ct);
            Assert.Equal(5L, (await clan.GetField(Ct, "_trophies", 0L)).Value);
            Assert.Equal(5L, clan.CustomProperties["_trophies"]);
        }

        [Fact]
        public async Task ClanUpdateWithoutAScoreKeepsTheScore()
        {
            var alice = await Open("alice");
            var clan = await alice.GetService<ClanService>().CreateClan(Ct, "Red Team", score: 40);

            // Only the description is passed, and the score of 40 set at creation stays unchanged
            // in the local clan object.
            await clan.UpdateClan(Ct, description: "the reds");
            Assert.Equal("the reds", clan.Description);
            Assert.Equal(40, clan.Score);
        }

        [Fact]
        public async Task ApprovalClanTurnsJoinIntoRequestThatOwnerAccepts()
        {
            var alice = await Open("alice");
            var bob = await Open("bob");
            // An "approval" membership turns a join into a pending request instead of a
            // membership.
            var clan = await alice.GetService<ClanService>().CreateClan(Ct, "Closed", clanMembership: new ClanMembership("approval"));

            await bob.GetService<ClanService>().JoinClan(Ct, clan.Id);
            await clan.GetAllMembers(Ct);
            Assert.False(clan.IsInClan(bob.FedId));

            var request = Assert.Single(await clan.GetPendingRequests(alice, Ct));
            // Accepting updates the owner's local clan copy in place, so the joiner is counted in
            // MemberCount (now 2) without another fetch.
            await clan.AcceptPendingRequest(Ct, alice, request.Id);
            Assert.True(clan.IsInClan(bob.FedId));
            Assert.Equal(2, clan.MemberCount);
        }
    }
}
