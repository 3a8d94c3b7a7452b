/*
 * Exercises the session services end to end through the server. Players are opened with
 * OnlineTest.Open, which also sets each player's social profile name. Where a test needs server
 * data, such as assets, coupons, portal handlers or moderators, it seeds the server before opening
 * the players. Most tests have one player act through a service and then check the result through
 * another player's service, or through the server's record of the call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Ixtarex.OnlinePlatform;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Online
{
    public class ServicesTests : OnlineTest
    {
        [Fact]
        public async Task LeaderboardScorePostedComesBackRanked()
        {
            var alice = await Open("alice");
            var bob = await Open("bob");
            await alice.GetService<LeaderboardService>().GetLeaderboard("weekly").PostScore(100, Ct);

            // The entry's name comes from the social profile name that Open set, which is why
            // "alice" appears and not the credential.
            var score = Assert.Single(await bob.GetService<LeaderboardService>().GetLeaderboard("weekly").GetScores(10, Ct));
            Assert.Equal("alice 100", score.Name + " " + score.Score);
        }

        [Fact]
        public async Task MessagesWaitForTheirReceiver()
        {
            var alice = await Open("alice");
            var bob = await Open("bob");
            // A message is addressed by fed id, not by credential.
            await alice.GetService<MessagingService>().GetMessaging("inbox").SendMessage(bob.FedId, new JObject { ["gift"] = "coins" }, Ct);

            var inbox = bob.GetService<MessagingService>().GetMessaging("inbox");
            var message = Assert.Single(await inbox.ReceiveMessages(Ct));
            // The received message carries the sender's fed id under "from" and the sent object
            // under "body".
            Assert.Equal((string)alice.FedId, (string)message["from"]);
            Assert.Equal("coins", (string)message["body"]["gift"]);
            // A second receive comes back empty, so receiving takes the messages away.
            Assert.Empty(await inbox.ReceiveMessages(Ct));
        }

        [Fact]
        public async Task AssetsAndCoupons()
        {
            // Assets and coupons are registered under ClientId, the id the Federation was built
            // with, so a different id would not find them.
            Server.AddAsset(ClientId, "config.json", Encoding.UTF8.GetBytes("{\"version\":7}"), new JObject { ["kind"] = "config" });
            Server.AddCoupon(ClientId, "WELCOME", new JObject { ["coins"] = 100 });
            var alice = await Open("alice");
            var assets = alice.GetService<AssetsService>();

            Assert.Equal(7, (int)(await assets.GetJsonAsset("config.json", Ct))["version"]);
            // The static overload reaches the same asset without a session, from the client id and
            // the environment switcher alone.
            Assert.Equal(7, (int)(await AssetsService.GetJsonAsset(ClientId, Server.EnvironmentSwitcher, "config.json", Ct))["version"]);
            // The answers are raw JSON text: here an array of names, and below a quoted string
            // value.
            Assert.Equal("[\"config.json\"]", await assets.GetAssets(ClientId, Ct));
            Assert.Equal("\"config\"", await assets.GetAssetMetadata("config.json", "kind", Ct));
            // Both ends of a byte range are inclusive, so 0 to 4 gives five bytes, {"ver.
            Assert.Equal("{\"ver", Encoding.UTF8.GetString(await assets.GetAsset("config.json", new RangeHeaderValue(0, 4), Ct)));

            // The etag of a copy held makes the service answer that nothing changed.
            var (_, etag) = await assets.GetAssetEtag("config.json", null, null, Ct);
            // Sending back the etag just received makes the service answer 304, which surfaces as
            // an exception.
            var unchanged = await Assert.ThrowsAsync<OnlineRequestFailedException>(() => assets.GetAssetEtag("config.json", EntityTagHeaderValue.Parse(etag), null, Ct));
            Assert.Equal(HttpStatusCode.NotModified, unchanged.Response.StatusCode);

            // The game's assets component tells a coupon already given from one it gives.
            var coupons = new global::Game.AssetsComponent();
            Assert.Equal("{\"coins\":100}", Encoding.UTF8.GetString((await coupons.RedeemCoupon(alice, "WELCOME", Ct)).Data));
            // The second redemption reports AlreadyClaimed instead of returning the coupon's data.
            Assert.Equal(global::Game.AssetsComponent.CouponError.AlreadyClaimed, (await coupons.RedeemCoupon(alice, "WELCOME", Ct)).Error);
        }

        [Fact]
        public async Task GamePortalCallReachesTheServerAndItsAnswerComesBack()
        {
            JObject received = null;
            // The assignment expression is also the lambda's result, so the handler both records
            // its input and returns that same object as the answer.
            Server.PortalCalls["echo"] = (fedId, parameters) => received = new JObject { ["for"] = fedId, ["n"] = parameters["n"] };
            var alice = await Open("alice");

            var answer = await alice.GetService<GamePortalService>().SendRequest("echo", new RequestParameters { { "n", 21 } }, Ct);
            Assert.Equal((string)alice.FedId, (string)received["for"]);
            Assert.Equal(21, (int)received["n"]);
            // The two are compared as text because the answer's Token is a separate JToken.
            Assert.Equal(received.ToString(), answer.Token.ToString());
        }

        [Fact]
        public async Task BanToolCampaignBansThePlayer()
        {
            Server.Moderators["mod@example.com"] = "modpw";
            Server.BanReasons.Add("cheating");
            var alice = await Open("alice");
            await Open("cheater");
            var banTool = alice.GetService<BanToolService>();
            // Without ban tool credentials, reasons come back as null rather than as an error.
            Assert.Null(await banTool.RetrieveReasons(Ct));

            banTool.BanToolCredential = "mod@example.com";
            banTool.BanToolPassword = "modpw";
            Assert.Contains("cheating", await banTool.RetrieveReasons(Ct));
            // Each suspicious user carries a reason from the server's list, and "aimbot" is the
            // text later found in the campaign list.
            await banTool.ApplyActions(Ct, new List<SuspiciousUser> { new SuspiciousUser { Credential = "anonymous:cheater", Reason = "cheating" } },
                new List<BanToolCampaign.SanctionType> { BanToolCampaign.SanctionType.Ban }, "aimbot");
            Assert.Contains("aimbot", await banTool.RetrieveCampaigns(Ct, 1, action: "Ban"));

            // Once banned, the player is refused at authorize with 403 rather than 401.
            var refused = await Assert.ThrowsAsync<OnlineRequestFailedException>(() => Open("cheater"));
            Assert.Equal(HttpStatusCode.Forbidden, refused.Response.StatusCode);
        }
    }
}
