using System.Threading.Tasks;
using Game;
using Xunit;

namespace Tests.Game
{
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
    }
}
