using System.Threading.Tasks;
using Game;
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;
using Tests.Online;
using Xunit;

namespace Tests.Game
{
    public class CrmTests : OnlineTest
    {
        [Fact]
        public async Task CrmConfigComesFromTheFederationAndItsPointcutsFireAtTheNextUpdate()
        {
            Server.CrmConfig = JObject.Parse(@"{ ""base"": {
                ""newsfeed"": [ { ""id"": ""n1"", ""title"": ""crm.NewsTitle"", ""body"": ""crm.NewsBody"" } ],
                ""pointcuts"": [ { ""location"": ""level_up"", ""actions"": [
                    { ""id"": ""gift5"", ""type"": ""give_object"", ""item"": ""SoftCurrency"", ""quantity"": 100,
                      ""conditions"": [ { ""lvalue"": ""level"", ""op"": "">="", ""rvalue"": ""5"" } ] } ] } ] } }");
            var session = await Open("alice");
            var world = new World(null, true, true);
            var manager = world.GlobalComponents.AddComponent<CrmManager>();
            manager.UserComponentTypes[0] = typeof(GameCRMComponent);
            var crm = manager.AddCrm(session).GetComponent<GameCRMComponent>();
            var config = await crm.RefreshCrmConfig(Ct);
            CRMComponent.PointcutActionTriggeredArgs triggered = null;
            crm.PointcutActionTriggered += (s, e) => triggered = e;

            crm.LevelUp(3);
            world.Update(1.0 / 60);
            Assert.Null(triggered);
            crm.LevelUp(5);
            world.Update(1.0 / 60);

            Assert.Equal("crm.NewsTitle", Assert.Single(config.NewsFeed.Items).Title);
            Assert.Same(crm, manager.GetUserComponent<CRMComponent>(session.FedId));
            Assert.Equal("give_object", Assert.Single(triggered.Actions).Action.Type);
            Assert.Equal(5, (int)triggered.Pointcut.Value["level"]);
            world.Dispose();
        }
    }
}
