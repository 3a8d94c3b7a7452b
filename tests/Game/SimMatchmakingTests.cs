/*
 * Tests the Glicko rating code used for matchmaking: one rating period, a team result applied to
 * its players, and replayed history. Players are added to teams, results update their estimated
 * rating and deviation, and the win, loss and history counts are checked.
 */
using System.Collections.Generic;
using Matchmaking;
using Xunit;

namespace Tests.Game
{
    public class SimMatchmakingTests
    {
        /// <summary>Glickman's worked example: 1500/200 beats 1400/30, loses to 1550/100 and 1700/300.</summary>
        [Fact]
        public void GlickoRatingPeriodGivesTheWorkedExample()
        {
            // One rating period for a 1500/200 player against three opponents, with one win and
            // two losses.
            Glicko.UpdateStats(1500, 200, Glicko.Generate_Q(), new List<float> { 1400, 1550, 1700 }, new List<float> { 30, 100, 300 },
                new List<MatchResult> { MatchResult.Win, MatchResult.Lose, MatchResult.Lose }, -1, out var r, out var rd);
            // The checks allow 0.2 of tolerance around the expected rating and deviation.
            Assert.Equal(1464.1, r, 0.2);
            Assert.Equal(151.4, rd, 0.2);
        }

        [Fact]
        public void TeamsFormFromPlayersAndTheWinnersRiseAfterAResult()
        {
            var red = new Team(1);
            var blue = new Team(2);
            var players = new List<Player>();
            for (int i = 0; i < 4; i++)
            {
                var player = new Player(i, 1500, 150);
                players.Add(player);
                red.Add(player);
            }
            // A player moved to the other team leaves the first one.
            blue.Add(players[2]);
            blue.Add(players[3]);
            Assert.Equal(new[] { players[0], players[1] }, red.players);
            Assert.Equal(new[] { players[2], players[3] }, blue.players);

            // Both teams average 1500/150, and team 1 wins.
            new Glicko().UpdatePlayersFromEstimations(new TeamPair(red, blue), MatchResult.Team1Win, Glicko.MinDeviation);

            // Teammates with equal inputs get equal results.
            Assert.True(players[0].rating_estimated > 1500 && players[1].rating_estimated == players[0].rating_estimated);
            // The ratings stay zero-sum here: what the winners gain the losers lose, so each
            // winner-loser pair still sums to 3000.
            Assert.Equal(3000, players[0].rating_estimated + players[2].rating_estimated, 0.01);
            Assert.True(players[0].deviation_estimated < 150);
            Assert.Equal(1, players[0].numberMatchs_Win);
            Assert.Equal(1, players[3].numberMatchs_Lost);
        }

        [Fact]
        public void HistoryReplaysIntoTheRatingAndKeepsTheDeviationFloor()
        {
            var glicko = new Glicko();
            var a = new Team(1);
            var b = new Team(2);
            var strong = new Player(1, 1700, 120);
            var weak = new Player(2, 1300, 120);
            a.Add(strong);
            b.Add(weak);
            var pair = new TeamPair(a, b);
            // The weak player wins all 12 recorded matches.
            for (int i = 0; i < 12; i++)
                pair.AddEstimatedValuesToPlayerHistory(MatchResult.Team2Win);

            Assert.Equal(12, weak.numberMatchs_Win);
            // The win count keeps all 12 matches, but the rolling history keeps only the last 10.
            Assert.Equal(10, weak.matchHistoryRolling.Count);
            // 10 wins in the rolling window of 10.
            Assert.Equal(10f, weak.WL_rolling);

            // The weak player uses the default update, and the strong player names its method and
            // deviation floor.
            weak.UpdateFromHistoryAndClearHistory(glicko);
            strong.UpdateFromHistoryAndClearHistory(glicko, UpdateMethod.PlayerVsAllIndividuals, Glicko.MinDeviation);

            Assert.Empty(weak.matchHistory);
            Assert.True(weak.rating_estimated > 1300);
            Assert.True(strong.rating_estimated < 1700);
            // Both deviations end at the floor after twelve matches rather than going below it.
            Assert.Equal(Glicko.MinDeviation, weak.deviation_estimated);
            Assert.Equal(Glicko.MinDeviation, strong.deviation_estimated);
        }
    }
}
