using System.Linq;
using System.Threading.Tasks;
using Game;
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Game
{
    [Collection("Tracking")] // one DDNA recorder: tests that track events run one at a time
    public class EconomyTests : HostTest
    {
        [Fact]
        public async Task AGearUpgradeIsRefusedWhenShortOfCoinsAndPaidWhenNot()
        {
            await StartHost();
            var profile = (TORBELIXPlayerProfileComponent)await ConnectedProfile();
            Assert.True(profile.GetDatabaseMeta().Find("Pistol", out DBMeta.GearItem.ID pistol));
            profile.AddGear(pistol, 2);
            profile.SpendCurrency("coin", profile.GetCurrency("coin"), GameTrackingComponent.SpendAction.UPGRADE, GameTrackingComponent.Screen.SHOP);

            Assert.Equal(DBMeta.GearUpgradeResult.NotEnoughCoins, profile.UpgradeGear("Pistol"));
            Assert.Equal(1, profile.Gear["Pistol"].Level);

            profile.AddCurrency("coin", 25);
            int duplicates = profile.Gear["Pistol"].Quantity;
            Assert.Equal(DBMeta.GearUpgradeResult.Success, profile.UpgradeGear("Pistol"));
            Assert.Equal(5, profile.GetCurrency("coin"));
            Assert.Equal(2, profile.Gear["Pistol"].Level);
            Assert.Equal(duplicates - 2, profile.Gear["Pistol"].Quantity);
        }

        [Fact]
        public async Task ACrmGiftComesToTheInboxAndPaysOnceWhenClaimed()
        {
            Server.CrmConfig = JObject.Parse(@"{ ""base"": { ""pointcuts"": [ { ""location"": ""level_up"", ""actions"": [
                { ""id"": ""gift"", ""type"": ""give_object"", ""item"": ""ResetSoftCurrency"", ""quantity"": 250,
                ""conditions"": [ { ""lvalue"": ""level"", ""op"": "">="", ""rvalue"": ""2"" } ] } ] } ] } }");
            await StartHost();
            var profile = await ConnectedProfile();
            var inbox = World.GlobalComponents.AddComponent<InboxComponent>();
            var crms = World.GlobalComponents.AddComponent<CrmManager>();
            crms.UserComponentTypes[0] = typeof(GameCRMComponent);
            Frame();
            var crm = crms.AddCrm(Auth.Session).GetComponent<GameCRMComponent>();
            await crm.RefreshCrmConfig(Ct);

            // A level below the action's condition gives nothing.
            crm.LevelUp(1);
            Frame();
            Assert.Empty(profile.InboxMessages);
            crm.LevelUp(2);
            Frame();
            var gift = Assert.Single(profile.InboxMessages);
            Assert.True(gift.IsClaimable);

            var source = new RemoteSource { FedId = Auth.FedId };
            var claimed = await inbox.ClaimRewardsForMessageRequest(gift.Id, Ct, source);
            Assert.Equal(RequestResultEnum.c_noError, claimed.Result);
            Assert.Equal(250, profile.GetCurrency(CurrencyType.SoftCurrency));
            Assert.Empty(profile.InboxMessages);
            Assert.Equal(RequestResultEnum.c_error, (await inbox.ClaimRewardsForMessageRequest(gift.Id, Ct, source)).Result);
        }
    }
}
