using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Game;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Newtonsoft.Json.Linq;
using Tests.Start;
using Xunit;

namespace Tests.Game
{
    /// <summary>The player's economy on the program's levels: the server world's profile, CRM and inbox.</summary>
    [Collection("Tracking")] // one DDNA instance: tests that track events run one at a time
    public class EconomyTests : StartTest
    {
        private static World Server => Client.Peer;

        private static Credential Player => Client.GetAuthentication().FedId;

        /// <summary>The player's profile on the server, once the program shows its first screen.</summary>
        private PlayerProfileComponent StartedProfile()
        {
            LaunchToFirstScreen();
            return ((ProfileManagerComponent)Server.GetProfileManager()).GetPlayerProfile(Player);
        }

        /// <summary>The claim that the inbox's screen sends from the player's client.</summary>
        private Task<RequestRewardsResult> Claim(string messageId)
        {
            return Client.EnumerateActiveComponents<InboxComponent>().Single().ClaimRewardsForMessageRequest(messageId, Ct);
        }

        [Fact]
        public async Task ACrmGiftComesToTheInboxAndPaysOnceWhenClaimed()
        {
            Federation.CrmConfig = JObject.Parse(@"{ ""base"": { ""pointcuts"": [ { ""location"": ""level_up"", ""actions"": [
                { ""id"": ""gift"", ""type"": ""give_object"", ""item"": ""ResetSoftCurrency"", ""quantity"": 250,
                ""conditions"": [ { ""lvalue"": ""level"", ""op"": "">="", ""rvalue"": ""2"" } ] } ] } ] } }");
            var profile = StartedProfile();
            // The CRM of the player's session came with the profile and loaded its configuration.
            RunUntil(() => Server.GetCRM().GetUserComponent<CRMComponent>(Player)?.CrmConfig != null);
            var crm = Server.GetCRM().GetUserComponent<CRMComponent>(Player);

            // A level below the action's condition gives nothing.
            crm.LevelUp(1);
            MainLoop.Frame();
            Assert.Empty(profile.InboxMessages);
            crm.LevelUp(2);
            MainLoop.Frame();
            var gift = Assert.Single(profile.InboxMessages);
            Assert.True(gift.IsClaimable);

            Assert.Equal(RequestResultEnum.c_noError, (await Claim(gift.Id)).Result);
            Assert.Equal(250, profile.GetCurrency(CurrencyType.SoftCurrency));
            Assert.Empty(profile.InboxMessages);
            Assert.Equal(RequestResultEnum.c_error, (await Claim(gift.Id)).Result);

            // Three more gifts, the middle one claimed: the next gift takes an id of its own.
            for (int level = 3; level <= 5; level++)
            {
                crm.LevelUp(level);
                MainLoop.Frame();
            }
            Assert.Equal(RequestResultEnum.c_noError, (await Claim(profile.InboxMessages[1].Id)).Result);
            crm.LevelUp(6);
            MainLoop.Frame();
            Assert.Equal(3, profile.InboxMessages.Select(m => m.Id).Distinct().Count());
        }

        [Fact]
        public async Task TheOperatorsGiftMessageReachesThePlayersInboxAndItsRewardTheProfile()
        {
            Federation.SetUp(Path.Combine(AppContext.BaseDirectory, "Setup.LiveOps.json"));
            var profile = StartedProfile();

            // The messaging session of the player polls the secured transport; the gift lands in the inbox.
            RunUntil(() => profile.InboxMessages.Any());
            var gift = Assert.Single(profile.InboxMessages);
            Assert.True(gift.IsGift && gift.IsClaimable);
            Assert.Equal(("crm.GiftTitle", "crm.CustomerCare"), (gift.Title, gift.From));
            Assert.Equal(1, profile.NewInboxMessages);

            // Claimed, its reward (a soft currency reset to 1000) is the profile's.
            Assert.Equal(RequestResultEnum.c_noError, (await Claim(gift.Id)).Result);
            Assert.Equal(1000, profile.GetCurrency(CurrencyType.SoftCurrency));
            Assert.Empty(profile.InboxMessages);
        }

        [Fact]
        public void TheOperatorsSeasonStartsForThePlayerAndResetsTheTrophies()
        {
            Federation.SetUp(Path.Combine(AppContext.BaseDirectory, "Setup.LiveOps.json"));
            var profile = StartedProfile();

            // The CRM's events are fetched from the social service; the running PVP season becomes the player's.
            RunUntil(() => profile.RetrievedSeasons.Any());
            var season = Assert.Single(profile.RetrievedSeasons);
            Assert.Equal("season_1", season.Id);
            Assert.True(season.IsActive);
            Assert.Equal(1200, profile.GentleTrophies);
            Assert.Equal("season_1", profile.ActiveSeason.Id);
        }
    }
}
