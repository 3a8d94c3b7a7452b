/*
 * Defines plain data carriers for the user interface: athlete card values, a team lineup with
 * batting order, and unlock entries grouped into roadmap steps. CardData is built either from the
 * database and a player profile, turning raw attributes into star ranks, or straight from supplied
 * values. FieldTeamData keeps athlete and substitution lists and reorders batting by writing to
 * the shared AthleteData objects themselves. RoadmapData holds a list of UnlockData, and each
 * UnlockData constructor fills one payload (icon, small card or training points) and leaves the
 * others null.
 */
using Ixtarex.Aspects.Components.AutoCompletion;
using UnityEngine;
using System.Collections.Generic;
using Ixtarex.Engine;

using DB;

using static UnityEngine.Debug;

namespace UserInterface
{
    namespace BridgeTypes
    {
        public partial struct CardData
        {
            public Athlete.ID athleteId;
            public string name;
            public string tier;
            public FieldPositions position;
            public List<Pitche> pitchTypes;
            public ushort pitchingControlRank;
            public ushort pitchingStaminaRank;
            public ushort pitchingVelocityRank;
            public ushort battingPowerRank;
            public ushort battingMechanicsRank;
            public ushort speedRank;
            public ushort fieldingRank;

            /// <summary>
            /// Fixed map from each listed position to its card label id. A position without an
            /// entry has no key, so an indexer lookup on it would throw KeyNotFoundException.
            /// </summary>
            private static readonly Dictionary<FieldPositions, LocId> positionCodes =
                new Dictionary<FieldPositions, LocId>()
                {
                    { FieldPositions.Pitcher            , LocId.sCard_Position_PCH },
                    { FieldPositions.Catcher            , LocId.sCard_Position_C   },
                    { FieldPositions.FirstBaseman       , LocId.sCard_Position_1B  },
                    { FieldPositions.SecondBaseman      , LocId.sCard_Position_2B  },
                    { FieldPositions.ThirdBaseman       , LocId.sCard_Position_3B  },
                    { FieldPositions.Shortstop          , LocId.sCard_Position_SS  },
                    { FieldPositions.LeftFielder        , LocId.sCard_Position_LF  },
                    { FieldPositions.CenterFielder      , LocId.sCard_Position_CF  },
                    { FieldPositions.RightFielder       , LocId.sCard_Position_RF  },
                    { FieldPositions.Infielders         , LocId.sCard_Position_IF  },
                    { FieldPositions.InfieldersOutfield , LocId.sCard_Position_INF },
                };

            /// <summary>
            /// Reads the profile's collectible record for the athlete and unwraps it with Value, so
            /// the constructor relies on that record being present. Static facts come from the
            /// database entry for the same id; attributes and tier come from the profile record.
            /// </summary>
            public CardData(DB.Database db, Game.BBRPlayerProfileData profile, Athlete.ID athleteId)
            {
                var x = profile.TryGetCollectibleData(athleteId);
                var y = x.Value;

                // Logs the raw attribute values and both tier ids that the fields below are
                // derived from.
                Debug.Log($"In Cardata ctor");
                Debug.Log($"pcontrol {y.pcontrol}");
                Debug.Log($"pstamina {y.pstamina}");
                Debug.Log($"pvelocity {y.pvelocity}");
                Debug.Log($"bpower {y.bpower}");
                Debug.Log($"bmechanics {y.bmechanics}");
                Debug.Log($"speed {y.speed}" );
                Debug.Log($"field {y.field}");
                Debug.Log($"tier is {y.item.tier.UnderlyingId()}");
                Debug.Log($"curtier is {y.curTier.UnderlyingId()}");

                this.athleteId                  = athleteId;
                // The athlete's name is stored as a localization key and resolved to text here.
                // The id must exist in db.athletes for this and the next lookups.
                name                            = db.dbLoc.GetString(db.athletes[athleteId].name);
                // The tier shown comes from the item's tier; curTier is only logged above.
                var t                           = y.item.tier.UnderlyingId();
                tier                            = TierName.GetTierName(t);
                position                        = db.athletes[athleteId].fieldPositions;
                // List is a reference type, so the card shares the database's pitch list rather
                // than holding its own copy.
                pitchTypes                      = db.athletes[athleteId].pitches;
                // Each raw profile attribute is turned into a star rank by the same Atr2Stars
                // conversion, so all seven ranks use one scale.
                pitchingControlRank             = PlayerProfileUtils.Atr2Stars(y.pcontrol);
                pitchingStaminaRank             = PlayerProfileUtils.Atr2Stars(y.pstamina);
                pitchingVelocityRank            = PlayerProfileUtils.Atr2Stars(y.pvelocity);
                battingPowerRank                = PlayerProfileUtils.Atr2Stars(y.bpower);
                battingMechanicsRank            = PlayerProfileUtils.Atr2Stars(y.bmechanics);
                speedRank                       = PlayerProfileUtils.Atr2Stars(y.speed);
                fieldingRank                    = PlayerProfileUtils.Atr2Stars(y.field);
            }
            /// <summary>
            /// Builds the card from values the caller has already computed, with no database or
            /// profile lookup. The pitch list is kept by reference.
            /// </summary>
            public CardData( Athlete.ID athleteId
                            ,string name
                            ,string tier
                            ,FieldPositions position
                            ,string avatar
                            ,ushort level
                            ,Club.ID clubID
                            ,List<Pitche> pitchTypes
                            ,ushort pitchingControlRank
                            ,ushort pitchingStaminaRank
                            ,ushort pitchingVelocityRank
                            ,ushort pitchingCommandRank
                            ,ushort battingPowerRank
                            ,ushort battingMechanicsRank
                            ,ushort speedRank
                            ,ushort armStrengthRank
                            ,ushort fieldingRank )
            {
                this.athleteId                  = athleteId;
                this.name                       = name;
                this.tier                       = tier;
                this.position                   = position;
                this.pitchTypes                 = pitchTypes;
                this.pitchingControlRank        = pitchingControlRank;
                this.pitchingStaminaRank        = pitchingStaminaRank;
                this.pitchingVelocityRank       = pitchingVelocityRank;
                this.battingPowerRank           = battingPowerRank;
                this.battingMechanicsRank       = battingMechanicsRank;
                this.speedRank                  = speedRank;
                this.fieldingRank               = fieldingRank;
            }
        }

        /// <summary>
        /// Lineup for one side, with the colors packed as uint. The athletes list is the batting
        /// group that SetBattingOrder searches.
        /// </summary>
        public class FieldTeamData
        {
            public string       id;
            public uint primaryColor;
            public uint secondaryColor;

            public List<AthleteData> athletes;
            public List<AthleteData> substitutions;

            public FieldTeamData( string id
                                ,uint primaryColor
                                ,uint secondaryColor
                                ,List<AthleteData> athletes
                                ,List<AthleteData> substitutions)
            {
                this.id             = id;
                this.primaryColor = primaryColor;
                this.secondaryColor = secondaryColor;
                this.athletes       = athletes;
                this.substitutions  = substitutions;
            }
            /// <summary>
            /// data1's index is saved first because SetBattingOrder overwrites it. Example: data1
            /// at 3 and data2 at 7 end with data1 at 7 and data2 at 3. Both must be in athletes, or
            /// IndexOf returns -1 and the indexer throws ArgumentOutOfRangeException.
            /// </summary>
            public void SwapBattingOrder(AthleteData data1, AthleteData data2)
            {
                var order1 = data1.battingOrderIndex;
                SetBattingOrder(data1, data2.battingOrderIndex);
                SetBattingOrder(data2, order1);
            }

            /// <summary>
            /// Only the two batting order values are exchanged. Neither list is changed, so each
            /// object stays in whichever list it was in, and neither list is checked.
            /// </summary>
            public void SwapAthletes(AthleteData athleteData, AthleteData substitutionData)
            {
                var order = athleteData.battingOrderIndex;
                athleteData.battingOrderIndex = substitutionData.battingOrderIndex;
                substitutionData.battingOrderIndex = order;
            }
            private void SetBattingOrder(AthleteData data, int battingOrder)
            {
                // AthleteData does not override Equals, so IndexOf matches by reference, and
                // athletes[index] is the same object as data.
                var index = athletes.IndexOf(data);
                athletes[index].battingOrderIndex = battingOrder;
                Debug.Log("[Match Preview] Group " + index + " Athlete Name " + data.name + " Updated : " + athletes[index].battingOrderIndex);
            }
        }

        public class AthleteData
        {
            public Athlete.ID   id;
            public FieldPositions position;
            public string name;

            /// <summary>
            /// Position in the batting order. FieldTeamData changes it in place on the shared
            /// object, so every holder of the reference sees the new value.
            /// </summary>
            public int battingOrderIndex;

            /// <summary>
            /// Leaves every field at its default: a null name and batting index 0.
            /// </summary>
            public AthleteData()
            {
            }
            public AthleteData(Athlete.ID id, FieldPositions position, string name, int battingOrderIndex)
            {
                this.id = id;
                this.position = position;
                this.name = name;
                this.battingOrderIndex = battingOrderIndex;
            }
        }
 
        public enum ItemType
        {
            Character, // for unlockable characters,
            Item,  // unlockable gear,
            Stats // unlockable stats
        }

        /// <summary>
        /// Pairs a card icon type with an amount of training points.
        /// </summary>
        public struct UnlockTraininingData
        {
            public AthleteCardIconType type;
            public uint amount;
            public UnlockTraininingData(AthleteCardIconType type, uint amount)
            {
                this.type   = type;
                this.amount = amount;
            }
        }
        /// <summary>
        /// Exactly one payload is meant to be set, chosen by the constructor. A default struct
        /// instead has every reference field null and itemType Character, since Character is the
        /// enum's zero value.
        /// </summary>
        public struct UnlockData
        {
            public string icon;
            public ItemType itemType;
            public List<UnlockTraininingData> trainingPoints;
            public AthleteCardBaseData        athleteSmallCardData;
            /// <summary>
            /// Icon-based unlock. The caller chooses the item type and both other payloads are left
            /// null.
            /// </summary>
            public UnlockData(string icon, ItemType itemType)
            {
                this.icon     = icon;
                this.itemType = itemType;
                athleteSmallCardData = null;
                trainingPoints = null;
            }
            /// <summary>
            /// A small athlete card always marks the unlock as Character.
            /// </summary>
            public UnlockData(AthleteCardBaseData athleteSmallCardData)
            {
                icon           = null;
                this.itemType  = ItemType.Character;
                trainingPoints = null;
                this.athleteSmallCardData = athleteSmallCardData;
            }
            /// <summary>
            /// A training point list always marks the unlock as Stats, and the list is stored by
            /// reference.
            /// </summary>
            public UnlockData(List<UnlockTraininingData> trainingPoints)
            {
                icon                      = null;
                itemType                  = ItemType.Stats;
                this.trainingPoints       = trainingPoints;
                athleteSmallCardData      = null;
            }
        }
        /// <summary>
        /// Holds an integer with its list of unlocks. The list is stored by reference, not copied.
        /// </summary>
        public struct RoadmapData
        {
            public int value;
            public List<UnlockData> unlocks;
            public RoadmapData(int value, List<UnlockData> unlocks)
            {
                this.value           = value;
                this.unlocks         = unlocks;
            }
        }
        /// <summary>
        /// Values run from Common = 0 to Platinum = 5 in declaration order, so numeric comparisons
        /// follow this order.
        /// </summary>
        public enum CardRarity
        {
            Common,
            Bronze,
            Silver,
            Gold,
            Diamond,
            Platinum
        }

    }


}
