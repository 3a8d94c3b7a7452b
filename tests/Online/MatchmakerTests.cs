/*
 * Checks that the first automatch opens a room and a second automatch with matching filters and
 * score range joins it. Alice, scored 1000, opens a room tagged with the arena map. Bob, searching
 * from 900 to 1100, joins it, and FindRooms then lists that room alone.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ixtarex.OnlinePlatform;
using Xunit;

namespace Tests.Online
{
    public class MatchmakerTests : OnlineTest
    {
        [Fact]
        public async Task AutomatchOpensARoomThatTheNextPlayerJoins()
        {
            var alice = await Open("alice");
            var bob = await Open("bob");
            var arena = new Dictionary<string, object> { { "map", "arena" } };

            var opened = await alice.GetService<MatchmakerService>().Automatch("battle", "ranked", new RoomUser(alice.Credential, "alice"), filters: arena, score: 1000, ct: Ct);
            // The player who opened the room owns it, and the filter is kept as a room attribute.
            Assert.Equal(alice.Credential, opened.Owner);
            Assert.Equal("arena", opened.GetAttribute<string>("map"));

            // Bob's range of 900 to 1100 includes Alice's score of 1000.
            var joined = await bob.GetService<MatchmakerService>().Automatch("battle", "ranked", new RoomUser(bob.Credential, "bob"), filters: arena, scoreMinRange: 900, scoreMaxRange: 1100, ct: Ct);
            // Members are listed in the order they joined.
            Assert.Equal(new[] { "alice", "bob" }, joined.Members.Select(x => x.Name));

            Assert.Equal(opened.Id, Assert.Single(await bob.GetService<MatchmakerService>().FindRooms("battle", arena, 10, Ct)).Id);
        }
    }
}
