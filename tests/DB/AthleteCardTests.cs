/*
 * Round-trips AthleteCardData through JsonSerialize and JsonDeSerialize against the database read
 * from Database.json, and checks how a save missing the perk or star sections is read. It also
 * checks that repeating ChangeTier to the same tier adds nothing. That last test builds a small
 * Database by hand and puts it in Database.Instance, restoring the previous one in finally so
 * other tests see it unchanged.
 */
using DB;
using Game;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.DB
{
    public class AthleteCardTests : System.IDisposable
    {
        private readonly Ixtarex.Engine.World world = new Ixtarex.Engine.World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        /// <summary>
        /// Adds a DatabaseComponent to the level components, points it at the shipped file, loads
        /// it at once and returns the parsed Database.
        /// </summary>
        private Database ShippedDatabase()
        {
            var component = world.LevelComponents.AddComponent<DatabaseComponent>();
            component.Path = "Database.json";
            component.Load();
            return component.Database;
        }

        [Fact]
        public void ACardsPerkStarsAndAchievementProgressComeBackFromItsSave()
        {
            var db = ShippedDatabase();
            var card = new AthleteCardData((Athlete.ID)2, (Tier.ID)2);
            card.chosenPerk = PerkTypes.BatterContactBooster;
            // Star modifiers add up: 2 then -3 leaves -1 for batting power, the value checked
            // after loading.
            card.AddToAttributeStarModifier(AthleteAttributeType.BattingPower, 2);
            card.AddToAttributeStarModifier(AthleteAttributeType.BattingPower, -3);
            card.SetAchievementProgress(EventsPerks.SweetSpotHits, 0.5f);
            card.IncreaseAthleteTier();

            var json = new JObject();
            card.JsonSerialize(db, json);
            // The athlete is saved by its name, not its number.
            Assert.Equal("ATHLETE_2", (string)json["athlete"]);
            Assert.Equal(1, (int)json["tierModifier"]);

            // A card of another athlete and tier, so every value checked below can only have come
            // from the JSON.
            var loaded = new AthleteCardData((Athlete.ID)1, (Tier.ID)1);
            loaded.JsonDeSerialize(db, json);
            Assert.Equal((Athlete.ID)2, loaded.athleteId);
            Assert.Equal(PerkTypes.BatterContactBooster, loaded.chosenPerk);
            Assert.Equal(-1, loaded.attributeStarModifiers[AthleteAttributeType.BattingPower]);
            Assert.Equal(0.5f, loaded.achievementsProgress[EventsPerks.SweetSpotHits]);
            // Flyballs was never set, yet it reads back as 0 rather than missing.
            Assert.Equal(0f, loaded.achievementsProgress[EventsPerks.Flyballs]);
            Assert.Equal(Database.InvalidID, (int)loaded.customisationData.helmet);

            // Reset clears the perk and achievement progress but leaves the star modifiers at -1.
            loaded.ResetAchievementsAndPerks();
            Assert.Equal(PerkTypes.None, loaded.chosenPerk);
            Assert.Equal(0f, loaded.achievementsProgress[EventsPerks.SweetSpotHits]);
            Assert.Equal(-1, loaded.attributeStarModifiers[AthleteAttributeType.BattingPower]);
        }

        [Fact]
        public void AnOlderSaveWithoutSectionsGivesNoPerkAndKeepsOrZeroesTheStars()
        {
            var db = ShippedDatabase();
            var card = new AthleteCardData((Athlete.ID)1, (Tier.ID)1);
            card.chosenPerk = PerkTypes.BatterSpeedBooster;
            card.AddToAttributeStarModifier(AthleteAttributeType.Fielding, 4);

            // No perk, no star section: the perk is none, the stars stay as they were.
            card.JsonDeSerialize(db, JObject.Parse("{ \"athlete\": \"ATHLETE_1\" }"));
            Assert.Equal(PerkTypes.None, card.chosenPerk);
            Assert.Equal(4, card.attributeStarModifiers[AthleteAttributeType.Fielding]);

            // A star section that leaves an attribute out sets it to 0.
            card.JsonDeSerialize(db, JObject.Parse("{ \"athlete\": \"ATHLETE_1\", \"attributeStarModifiers\": { \"3\": 2 } }"));
            Assert.Equal(0, card.attributeStarModifiers[AthleteAttributeType.Fielding]);
            Assert.Equal(2, card.attributeStarModifiers[AthleteAttributeType.BattingPower]);
        }

        [Fact]
        public void ChangingToTheSameTierAgainKeepsTheCounterAndGrantsNoMoreSteps()
        {
            var db = new Database();
            for (int id = 1; id <= 3; id++)
                db.m_tiers.Add(new Tier { m_id = (Tier.ID)id });
            // Index 2 is the tier of id 3; its one evolution step is the upgrade below, one
            // batting power star.
            db.m_tiers[2].m_CardEvolutionStepIDs = new[] { (Database.ID)1 };
            db.m_passiveStepAthleteAttributeUpgrades.Add(new PassiveStepAthleteAttributeUpgrade { m_id = (Database.ID)1, m_AthleteAttribute = AthleteAttributeType.BattingPower, m_Increase = 1 });
            var previous = Database.Instance;
            Database.Instance = db;
            try
            {
                var card = new AthleteCardData((Athlete.ID)1, (Tier.ID)1);
                // Three identical changes leave the counter at 2 and batting power at 2, so the
                // repeats add nothing.
                for (int i = 0; i < 3; i++)
                    card.ChangeTier((Tier.ID)4);

                var json = new JObject();
                card.JsonSerialize(db, json);
                Assert.Equal(2, (int)json["tierModifier"]);
                Assert.Equal(2, card.attributeStarModifiers[AthleteAttributeType.BattingPower]);
            }
            finally
            {
                Database.Instance = previous;
            }
        }
    }
}
