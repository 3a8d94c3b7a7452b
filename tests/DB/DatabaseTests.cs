/*
 * Checks that DatabaseComponent loads its file on the first world update and announces it through
 * OnLoaded and Database.Instance. It also checks that Get answers by id, giving null for unknown
 * ids, and that Load replaces the database while raising OnDatabaseReload. Further tests cover
 * DatabaseValidation's message, DatabaseUtils pitch speed ranges per rank, and FTUEConfig's
 * innings flags. The pitch test uses a hand-built Database held in Database.Instance only for the
 * test's duration.
 */
using System;
using DB;
using Game;
using Ixtarex.Engine;
using Xunit;

namespace Tests.DB
{
    public class DatabaseTests : IDisposable
    {
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        [Fact]
        public void DatabaseComponentLoadsTheShippedFileAndAnswersLookupsById()
        {
            var component = world.LevelComponents.AddComponent<DatabaseComponent>();
            component.Path = "Database.json";
            Database loaded = null;
            component.OnLoaded += db => loaded = db;
            // There is no Load call here: one update of the world is enough for the component to
            // load and raise OnLoaded.
            world.Update(1.0 / 60);

            Assert.Same(component.Database, loaded);
            Assert.Same(loaded, Database.Instance);
            var athlete = loaded.Get<Athlete>((Athlete.ID)2);
            Assert.Equal("ATHLETE_2", athlete.m_name);
            Assert.Equal(FieldPositions.Catcher, athlete.m_fieldPosition);
            Assert.Equal(Tiers.Silver, loaded.Get<Tier>(athlete.m_tier).m_name);
            Assert.Null(loaded.Get<Athlete>((Athlete.ID)Database.InvalidID));
            // Invalid and absent ids both give null, not an exception.
            Assert.Null(loaded.Get<Athlete>((Athlete.ID)9));

            var first = loaded;
            bool reloaded = false;
            component.OnDatabaseReload += (sender, e) => reloaded = true;
            component.Load();
            Assert.True(reloaded);
            // The OnLoaded handler still attached above sets loaded to the new database, so it
            // differs from first.
            Assert.NotSame(first, loaded);
            Assert.Same(loaded, component.Database);
        }

        [Fact]
        public void ValidationHoldsUntilACheckFailsAndKeepsEachFailure()
        {
            var validation = new DatabaseValidation();
            validation.AddValidation(true, "tiers");
            Assert.True(validation.IsValid);
            Assert.Null(validation.Message);

            validation.AddValidation(false, "no athletes");
            validation.AddValidation(true, "clubs");
            validation.AddValidation(false, "no stadiums");
            Assert.False(validation.IsValid);
            // Passing checks add nothing; each failed check's text is kept in order, each followed
            // by <br>.
            Assert.Equal("no athletes<br>no stadiums<br>", validation.Message);
        }
    

        [Fact]
        public void PitchSpeedRangesFollowTheRankAndTheRanksPitcherConfig()
        {
            var db = new Database();
            db.m_pitcherConfigs.Add(new SpeedRange { m_rank = 10, _MaxSpeed = 100 });
            var previous = Database.Instance;
            Database.Instance = db;
            try
            {
                // Minimum above maximum: the minimum grows by rank (90 + 90*10/200 = 94), the top comes from rank 10's config.
                var reversed = new Pitche { m_minDisplaySpeed = 90, m_maxDisplaySpeed = 80 };
                DatabaseUtils.GetPitchDisplaySpeedRange(reversed, 10, out int min, out int max);
                Assert.Equal(94, min);
                Assert.InRange(max, 94, 99);
                // No config for rank 12: the pitch's own maximum is the top, below the minimum, so no draw.
                DatabaseUtils.GetPitchDisplaySpeedRange(reversed, 12, out min, out max);
                // At rank 12, 90 * 12 / 200 = 5 in whole numbers, so the minimum is 95. With no
                // config, the maximum of 80 is below it, so both are 95.
                Assert.Equal((95, 95), (min, max));

                var even = new Pitche { m_minDisplaySpeed = 85, m_maxDisplaySpeed = 85 };
                DatabaseUtils.GetPitchDisplaySpeedRange(even, 30, out min, out max);
                // With equal limits there is no rank growth, so the range stays 85 to 85 even at
                // rank 30.
                Assert.Equal((85, 85), (min, max));

                DatabaseUtils.GetPitchResultSpeedRange(new Pitche { m_legitSpeed = 90 }, 20, out min, out max);
                Assert.Equal((70, 93), (min, max));
            }
            finally
            {
                Database.Instance = previous;
            }
        }

        [Fact]
        public void TheTutorialConfigShowsTheScoresOfItsInningsOnly()
        {
            var config = new FTUEConfig();
            Assert.False(config.HasTwoInnings);
            config.InningsCount = 3;
            // Each flag turns on once the count reaches its number: 3 innings turn on two and
            // three but not four or nine.
            Assert.Equal((true, true, false, false), (config.HasTwoInnings, config.HasThreeInnings, config.HasFourInnings, config.HasNineInnings));
            config.InningsCount = 9;
            Assert.True(config.HasNineInnings);
        }
}
}
