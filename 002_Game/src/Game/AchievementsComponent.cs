/*
 * Defines the per-player state of one achievement (id, claimed flag, float progress), the
 * table-loaded rules that judge it, and a pair that binds one state to its rules. CompletionSpecs
 * rows are filled from named table columns, and the two description-parameter columns are
 * write-only: each non-empty value is appended to DescLocParams instead of being stored. The base
 * achievements component matches a state to its rules by equal Id and counts it complete once
 * Progression reaches Parameter.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using TableLoader = Ixtarex.Engine.TableLoader;

namespace Game
{
    #region Components
    public class AchievementData
    {
        public string Id { get; set; }
        public bool Claimed { get; set; } = false;
        /// <summary>
        /// Compared against the spec's integer Parameter, so a value of 3.0 with Parameter 3
        /// already counts as complete.
        /// </summary>
        public float Progression { get; set; }

        public AchievementData() { }
        public AchievementData(string id) { Id = id; }
    }

    public class CompletionSpecs : TableLoader.GenericElement<string>
    {
        public enum MainTracker
        {
            None = 0,
            SecureData, //GameplayComponent's SecureStats ? This is the MainTracker for the GP achievements
            OpenSession, //Login
            SoftCurrency,
            League,
            PlayerLevelUp //Progression
        }

        public enum TimeType
        {
            NONE,
            Day,
            Game
        }

        public string Id { get; set; }

        [ColumnName( "LocTag.Name" )]
        public string LocId { get; set; }

        [ColumnName( "TrackingName" )]
        public string TrackingName { get; set; }

        [ColumnName( "Tracker.Primary" )]
        public MainTracker TrackerMain { get; set; }

        [ColumnName( "Tracker.Secondary" )]
        public string TrackerAlt { get; set; }

        /// <summary>
        /// Goal value for Progression; a Parameter of 0 or less counts as complete at any
        /// non-negative progress, since the check is Parameter &lt;= Progression.
        /// </summary>
        [ColumnName( "Parameter.1" )]
        public int Parameter { get; set; }

        [ColumnName( "TableReward" )]
        public string RewardsTableName { get; set; }

        [ColumnName( "LocTag.Description" )]
        public string DescLocId { get; set; }        

        [ColumnName( "Description_Parameter.1" )]
        public string _DescLocParam1
        {
            // Appends rather than assigns, so DescLocParams follows the order in which the loader
            // sets the two columns, and a row with only the second column filled yields a
            // one-element list.
            set
            {
                // Empty or null cells add nothing, so the list holds only parameters that are
                // actually present.
                if ( !string.IsNullOrEmpty( value ) )
                {
                    DescLocParams.Add( value );
                }
            }
        }

        [ColumnName( "Description_Parameter.2" )]
        public string _DescLocParam2
        {
            set
            {
                if ( !string.IsNullOrEmpty( value ) )
                {
                    DescLocParams.Add( value );
                }
            }
        }

        /// <summary>
        /// Starts as an empty list, so the column setters above can append without a null check.
        /// </summary>
        public List<string> DescLocParams { get; set; } = new List<string>();

        public int OrderId { get; set; }
        public TimeType Type { get; set; } = TimeType.NONE;
        /// <summary>
        /// When false, IsClaimable reports the achievement as not claimable even if its progress
        /// has reached the goal.
        /// </summary>
        public bool Displayed { get; set; } = true;
    }

    /// <summary>
    /// FindAchievements returns these pairs so that callers can update progress without looking the
    /// spec up again.
    /// </summary>
    public class AchievementDataSpecsPair
    {
        public AchievementData Data;
        public CompletionSpecs Specs;

        public AchievementDataSpecsPair( AchievementData data, CompletionSpecs specs )
        {
            Data = data;
            Specs = specs;
        }
    }
    #endregion
}
