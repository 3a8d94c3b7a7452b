/*
 * Builds the game's static data tables from an XML document embedded in the program's assembly.
 * The constructor does all the work. It opens the manifest resource, reads it into one string,
 * takes the node that XmlUtils.GetRootFirstNode returns, and walks that node's table children in
 * document order. Each table's name attribute picks a row type in a single switch, and the whole
 * table node is passed to SafeRead with that type as its argument. Tables are read in the order
 * they appear in the XML, not in the order of the cases, and a table whose name has no case is
 * passed over.
 */
using System.IO;
using System.Xml;
using System.Reflection;

using DB;

using Ixtarex.Util;
using Ixtarex.Engine;

using Newtonsoft.Json;

namespace DB
{
        public partial class DatabaseReader
        {
            /// <summary>
            /// Reading happens inside the constructor, so an exception from any step escapes from
            /// new DatabaseReader() and no later table is read. Such steps include a missing
            /// resource, malformed XML or a table without a name attribute.
            /// </summary>
            public DatabaseReader()
            {
                // GetExecutingAssembly is the assembly that contains this code, so the resource
                // must be embedded in that same assembly. Moving DatabaseReader into another
                // assembly changes where the lookup happens.
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                // The manifest resource name must match exactly, including case. If no such
                // resource exists, GetManifestResourceStream returns null and the StreamReader
                // constructor throws ArgumentNullException. The using block disposes the reader,
                // and with it the stream, only after every table has been dispatched.
                using (StreamReader streamReader = new StreamReader(executingAssembly.GetManifestResourceStream("GameData.Data.Database.xml")))
                {
                    // The whole resource is read into memory once before parsing. SelectNodes with
                    // the relative path "table" matches only direct children named table of the
                    // returned node, so table elements nested deeper are not visited. An empty
                    // result just means the loop body never runs.
                    foreach (XmlNode item in XmlUtils.GetRootFirstNode(streamReader.ReadToEnd()).SelectNodes("table"))
                    {
                        // Attributes["name"] returns null when the attribute is absent, so .Value
                        // then throws NullReferenceException and stops the whole read. The switch
                        // compares strings exactly and case-sensitively, so a table named
                        // "pitches" would match nothing. A name carried by two tables reaches its
                        // case twice, calling SafeRead once per table in document order.
                        switch (item.Attributes["name"].Value)
                        {
                            // Each case pairs one XML table name with one row type. Adding a table
                            // means adding a case here, because there is no default and an unknown
                            // name is skipped without any message.
                            case "GameVariables":
                                this.SafeRead<GameVariables>(item);
                                break;
                            // The table name and the type argument need not match: "Pitches" reads
                            // rows as Pitche. Renaming the type only touches the type argument,
                            // while renaming the XML table touches the case label.
                            case "Pitches":
                                this.SafeRead<Pitche>(item);
                                break;
                            case "Swings":
                                this.SafeRead<Swing>(item);
                                break;
                            // From here on, most labels and types share a name; the cases where
                            // they differ are noted where they occur.
                            case "BaseRunnings":
                                this.SafeRead<BaseRunning>(item);
                                break;
                            case "BattingFieldings":
                                this.SafeRead<BattingFielding>(item);
                                break;
                            case "PitchingFieldings":
                                this.SafeRead<PitchingFielding>(item);
                                break;
                            case "Spawns":
                                this.SafeRead<Spawn>(item);
                                break;
                            // The label must match the XML spelling "Pickolds" exactly for Pickoff
                            // rows to be read; a table named "Pickoffs" would match no case and be
                            // skipped.
                            case "Pickolds":
                                this.SafeRead<Pickoff>(item);
                                break;
                            case "Ranks":
                                this.SafeRead<Rank>(item);
                                break;
                            // "Parts" reads the singular type Part, while "PartsAssembly" just
                            // below keeps a type of the same name.
                            case "Parts":
                                this.SafeRead<Part>(item);
                                break;
                            case "PartsAssembly":
                                this.SafeRead<PartsAssembly>(item);
                                break;
                            case "Emotes":
                                this.SafeRead<Emotes>(item);
                                break;
                            case "PromotionRewards":
                                this.SafeRead<PromotionRewards>(item);
                                break;
                            case "Promotions":
                                this.SafeRead<Promotion>(item);
                                break;
                            // Rows of "PlayerProgression" use PlayerProgressio, which is also the
                            // type DatabaseUtils.ProgressionLevelInfo holds. The "Levels" table
                            // further down reads a different type, Progression.
                            case "PlayerProgression":
                                this.SafeRead<PlayerProgressio>(item);
                                break;
                            case "EmoteRewards":
                                this.SafeRead<EmoteRewards>(item);
                                break;
                            case "LegendaryRewards":
                                this.SafeRead<LegendaryRewards>(item);
                                break;
                            case "LeaguesRank":
                                this.SafeRead<LeaguesRank>(item);
                                break;
                            case "LeaguesRankRewards":
                                this.SafeRead<LeaguesRankRewards>(item);
                                break;
                            case "GoalTypes":
                                this.SafeRead<GoalTypes>(item);
                                break;
                            case "Goals":
                                this.SafeRead<Goals>(item);
                                break;
                            case "OptionalObjectives":
                                this.SafeRead<OptionalObjectives>(item);
                                break;
                            case "History":
                                this.SafeRead<History>(item);
                                break;
                            case "DailyRewardsBonus":
                                this.SafeRead<DailyRewardsBonus>(item);
                                break;
                            case "Coach":
                                this.SafeRead<Coach>(item);
                                break;
                            case "Boosters":
                                this.SafeRead<Boosters>(item);
                                break;
                            case "EventsPerks":
                                this.SafeRead<EventsPerks>(item);
                                break;
                            case "AthleteCustomization":
                                this.SafeRead<AthleteCustomization>(item);
                                break;
                            case "AthleteCustomizationColors":
                                this.SafeRead<AthleteCustomizationColors>(item);
                                break;
                            case "AthleteExportSetup":
                                this.SafeRead<AthleteExportSetup>(item);
                                break;
                            case "Members":
                                this.SafeRead<Members>(item);
                                break;
                            // The table is named "ClubOwn" but its rows are Club, while
                            // "ClubRivals" keeps a type of the same name.
                            case "ClubOwn":
                                this.SafeRead<Club>(item);
                                break;
                            case "ClubRivals":
                                this.SafeRead<ClubRivals>(item);
                                break;
                            case "EmoteGroup":
                                this.SafeRead<EmoteGroup>(item);
                                break;
                            case "Mannequin":
                                this.SafeRead<Mannequin>(item);
                                break;
                            case "TournamentState":
                                this.SafeRead<TournamentState>(item);
                                break;
                            case "VarianceCriticalHit":
                                this.SafeRead<VarianceCriticalHit>(item);
                                break;
                            case "OptionalObjectivesTypes":
                                this.SafeRead<OptionalObjectivesTypes>(item);
                                break;
                            case "Outcomes":
                                this.SafeRead<Outcomes>(item);
                                break;
                            case "DeckContents":
                                this.SafeRead<DeckContents>(item);
                                break;
                            case "LeaguesRankRewardHistory":
                                this.SafeRead<LeaguesRankRewardHistory>(item);
                                break;
                            case "Diaries":
                                this.SafeRead<Diaries>(item);
                                break;
                            case "XP":
                                this.SafeRead<XP>(item);
                                break;
                            case "MonthlyStreaks":
                                this.SafeRead<MonthlyStreaks>(item);
                                break;
                            case "Spring":
                                this.SafeRead<Spring>(item);
                                break;
                            case "Field":
                                this.SafeRead<Field>(item);
                                break;
                            case "KeyStoreMappings":
                                this.SafeRead<KeyStoreMappings>(item);
                                break;
                            case "CommonTrainingStuff":
                                this.SafeRead<CommonTrainingStuff>(item);
                                break;
                            case "FIPConstant":
                                this.SafeRead<FIPConstant>(item);
                                break;
                            case "Injury":
                                this.SafeRead<Injury>(item);
                                break;
                            case "SpeedClub":
                                this.SafeRead<SpeedClub>(item);
                                break;
                            case "Labels":
                                this.SafeRead<Labels>(item);
                                break;
                            case "SeasonStatistics":
                                this.SafeRead<SeasonStatistics>(item);
                                break;
                            case "RawData":
                                this.SafeRead<RawData>(item);
                                break;
                            case "HUDData":
                                this.SafeRead<HUDData>(item);
                                break;
                            case "LeaguesTeamRewards":
                                this.SafeRead<LeaguesTeamRewards>(item);
                                break;
                            case "LeaguesRankPassiveRewards":
                                this.SafeRead<LeaguesRankPassiveRewards>(item);
                                break;
                            case "ProFeed":
                                this.SafeRead<ProFeed>(item);
                                break;
                            // Only "Events" maps to a singular type, Event. The other tables
                            // starting with Event or Events, here and at "EventsPerks" above, each
                            // read a type spelled exactly like their label.
                            case "Events":
                                this.SafeRead<Event>(item);
                                break;
                            case "EventsRewardsParams":
                                this.SafeRead<EventsRewardsParams>(item);
                                break;
                            case "EventEntryParameters":
                                this.SafeRead<EventEntryParameters>(item);
                                break;
                            case "EventProperties":
                                this.SafeRead<EventProperties>(item);
                                break;
                            case "EventsScore":
                                this.SafeRead<EventsScore>(item);
                                break;
                            case "EventsDeck":
                                this.SafeRead<EventsDeck>(item);
                                break;
                            case "EventsMatches":
                                this.SafeRead<EventsMatches>(item);
                                break;
                            case "EventsLeaderBoard":
                                this.SafeRead<EventsLeaderBoard>(item);
                                break;
                            case "EventsRewards":
                                this.SafeRead<EventsRewards>(item);
                                break;
                            // Both uniform tables pair a plural label with a singular type:
                            // ClubsUniform and ClubsUniformsColor.
                            case "ClubsUniforms":
                                this.SafeRead<ClubsUniform>(item);
                                break;
                            case "ClubsUniformsColors":
                                this.SafeRead<ClubsUniformsColor>(item);
                                break;
                            case "GoldenClub":
                                this.SafeRead<GoldenClub>(item);
                                break;
                            // "Cards" reads Card. The next labels are singular, but two of their
                            // types are not: "CardLevel" reads CardsLevel and "CardRarity" reads
                            // CardsRarity.
                            case "Cards":
                                this.SafeRead<Card>(item);
                                break;
                            case "CardLoot":
                                this.SafeRead<CardLoot>(item);
                                break;
                            case "CardLevel":
                                this.SafeRead<CardsLevel>(item);
                                break;
                            case "CardPityCounter":
                                this.SafeRead<CardPityCounter>(item);
                                break;
                            case "CardRarity":
                                this.SafeRead<CardsRarity>(item);
                                break;
                            case "CardUpgrade":
                                this.SafeRead<CardUpgrade>(item);
                                break;
                            case "PlayerRatings":
                                this.SafeRead<PlayerRatings>(item);
                                break;
                            case "PitchParams":
                                this.SafeRead<PitchParams>(item);
                                break;
                            case "MapLocationTestsFBT":
                                this.SafeRead<MapLocationTestsFBT>(item);
                                break;
                            case "BotSeasonConfigs":
                                this.SafeRead<BotSeasonConfigs>(item);
                                break;
                            case "StandCurrencyConversion":
                                this.SafeRead<StandCurrencyConversion>(item);
                                break;
                            case "ConsumableItems":
                                this.SafeRead<ConsumableItems>(item);
                                break;
                            case "ScoreAndReward":
                                this.SafeRead<ScoreAndReward>(item);
                                break;
                            case "ScorePerformance":
                                this.SafeRead<ScorePerformance>(item);
                                break;
                            // The label "Levels" reads Progression rows, so the type name gives no
                            // hint of the table name in the XML.
                            case "Levels":
                                this.SafeRead<Progression>(item);
                                break;
                            case "PreviewMode":
                                this.SafeRead<PreviewMode>(item);
                                break;
                            case "EntryPoints":
                                this.SafeRead<EntryPoints>(item);
                                break;
                            case "FundamentalsDrillResults":
                                this.SafeRead<FundamentalsDrillResults>(item);
                                break;
                            case "FundamentalsDrills":
                                this.SafeRead<FundamentalsDrills>(item);
                                break;
                            case "FundamentalsDatabase":
                                this.SafeRead<FundamentalsDatabase>(item);
                                break;
                            case "FundamentalsTargets":
                                this.SafeRead<FundamentalsTargets>(item);
                                break;
                            // These four Spawn-prefixed tables read singular types except
                            // SpawnFieldSetup. "Spawns" earlier reads Spawn, and "SpawnIntervals"
                            // later reads SpawnIntervals.
                            case "SpawnPrimitives":
                                this.SafeRead<SpawnPrimitive>(item);
                                break;
                            case "SpawnZones":
                                this.SafeRead<SpawnZone>(item);
                                break;
                            case "SpawnGroups":
                                this.SafeRead<SpawnGroup>(item);
                                break;
                            case "SpawnFieldSetup":
                                this.SafeRead<SpawnFieldSetup>(item);
                                break;
                            // "TournamentBrackets" reads TournamentBracket, unlike
                            // "TournamentState" earlier, whose type matches its label.
                            case "TournamentBrackets":
                                this.SafeRead<TournamentBracket>(item);
                                break;
                            case "OptionalObjectivesCategories":
                                this.SafeRead<OptionalObjectivesCategories>(item);
                                break;
                            case "BotTier":
                                this.SafeRead<BotTier>(item);
                                break;
                            case "Equipment":
                                this.SafeRead<Equipment>(item);
                                break;
                            // "EquipementUpgrades" and "EquipementLevels" use the spelling
                            // Equipement in both label and type, while the table just above is
                            // "Equipment". The XML must carry each spelling exactly as written
                            // here.
                            case "EquipementUpgrades":
                                this.SafeRead<EquipementUpgrade>(item);
                                break;
                            case "EquipementLevels":
                                this.SafeRead<EquipementLevel>(item);
                                break;
                            case "GPSimulation":
                                this.SafeRead<GPSimulation>(item);
                                break;
                            case "Achievements":
                                this.SafeRead<Achievements>(item);
                                break;
                            case "Dice":
                                this.SafeRead<Dice>(item);
                                break;
                            case "SpotAndBonusCount":
                                this.SafeRead<SpotAndBonusCount>(item);
                                break;
                            case "BitSequenceMapping":
                                this.SafeRead<BitSequenceMapping>(item);
                                break;
                            case "Loot":
                                this.SafeRead<Loot>(item);
                                break;
                            case "Objectives":
                                this.SafeRead<Objectives>(item);
                                break;
                            case "PlayerTierLabels":
                                this.SafeRead<PlayerTierLabels>(item);
                                break;
                            case "ProAvatars":
                                this.SafeRead<ProAvatars>(item);
                                break;
                            case "ProfilePhoto":
                                this.SafeRead<ProfilePhoto>(item);
                                break;
                            case "Roster":
                                this.SafeRead<Roster>(item);
                                break;
                            case "RosterLevel":
                                this.SafeRead<RosterLevel>(item);
                                break;
                            case "SpawnIntervals":
                                this.SafeRead<SpawnIntervals>(item);
                                break;
                            // Last case. With no default branch, a table whose name is not listed
                            // above falls out of the switch, and the loop moves on to the next
                            // table.
                            case "AthleteStatistics":
                                this.SafeRead<AthleteStatistics>(item);
                                break;
                        }
                    }
                }
            }
        }
}
