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
            world.Update(1.0 / 60);

            Assert.Same(component.Database, loaded);
            Assert.Same(loaded, Database.Instance);
            var athlete = loaded.Get<Athlete>((Athlete.ID)2);
            Assert.Equal("ATHLETE_2", athlete.m_name);
            Assert.Equal(FieldPositions.Catcher, athlete.m_fieldPosition);
            Assert.Equal(Tiers.Silver, loaded.Get<Tier>(athlete.m_tier).m_name);
            Assert.Null(loaded.Get<Athlete>((Athlete.ID)Database.InvalidID));
            Assert.Null(loaded.Get<Athlete>((Athlete.ID)9));

            var first = loaded;
            bool reloaded = false;
            component.OnDatabaseReload += (sender, e) => reloaded = true;
            component.Load();
            Assert.True(reloaded);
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
            Assert.Equal("no athletes<br>no stadiums<br>", validation.Message);
        }
    }
}
