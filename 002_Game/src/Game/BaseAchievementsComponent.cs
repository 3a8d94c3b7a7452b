/*
 * Tracks achievement progress on the server. OnStart subscribes to the profile manager's
 * login-per-day notification when running as server, and OnStop removes it under the same check.
 * Subclasses supply each player's achievement states and the spec table. FindAchievements joins
 * the states and specs by Id and keeps only unclaimed, incomplete entries that use the requested
 * primary tracker. Handlers such as OnSecureDataChanged push progress through AddProgressionValue
 * or SetProgressionValue, which raise started, unlocked or progression events while SendEvents is
 * true. The reward helpers roll the named rewards table from the player's per-user database.
 */
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Ixtarex.Aspects;
using Ixtarex.Util;
using SharedComponents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Game
{    
    public abstract class BaseAchievementsComponent : Component
    {
        /// <summary>
        /// Payload for all three achievement events; Goal always carries the spec's Parameter at
        /// the moment of the change.
        /// </summary>
        public class AchievementEventData
        {
            public PlayerProfileComponent Profile;
            public AchievementData Data;
            public int Goal;

            public AchievementEventData( AchievementData data, PlayerProfileComponent profile, int goalParameter = 0 )
            {
                Profile = profile;
                Data = data;
                Goal = goalParameter;
            }
        }   

        public string DatabasePath { get; set; }
        public string Table { get; set; }

        public event EventHandler<AchievementEventData> AchievementUnlockedEvent;
        public event EventHandler<AchievementEventData> AchievementStartedEvent;
        public event EventHandler<AchievementEventData> AchievementProgressionEvent;

        /// <summary>
        /// When false, progress is still written but no event of any kind is raised.
        /// </summary>
        protected bool SendEvents { get; set; } = true;

        protected bool LoginPerDayIncreasedCalled = false;       

        protected abstract List<AchievementData> GetAchievementsDataList(PlayerProfileComponent profile);
        protected abstract List<AchievementData> GetAchievementDataList(PlayerProfileComponent profile, CompletionSpecs.MainTracker mainTracker );
        /// <summary>
        /// Every lookup runs FirstOrDefault on Id over this list, so when two rows share an Id the
        /// first one wins.
        /// </summary>
        protected abstract List<CompletionSpecs> GetCompletionSpecs(PlayerProfileComponent profile);

        #region Component
        public override void OnStart( )
        {
            base.OnStart( );

            // The subscription and the unsubscription in OnStop sit behind the same server check,
            // which keeps them paired.
            if ( World.IsServer( ) )
            {
                HookOnGameplayEvents( );
                HookOnMetagameEvents( );

                // The as cast yields null for any other profile manager type, and the subscription
                // is then skipped.
                ProfileManagerComponent profileManager = World.GetProfileManager( ) as ProfileManagerComponent;
                if ( profileManager != null )
                    profileManager.OnLoginsPerDayIncreased += ProfileManager_OnLoginsPerDayIncreased;
            }
        }

        public override void OnStop( )
        {
            base.OnStop( );

            if ( World.IsServer( ) )
            {
                UnhookGameplayEvents( );
                UnhookOffMetagameEvents( );

                ProfileManagerComponent profileManager = World.GetProfileManager( ) as ProfileManagerComponent;
                if ( profileManager != null )
                    profileManager.OnLoginsPerDayIncreased -= ProfileManager_OnLoginsPerDayIncreased;
            }
        }
        #endregion       

        /// <summary>
        /// Each state is matched by a linear search of the spec list. Example: an unclaimed state
        /// with Progression 2 whose spec has Parameter 5 and tracker OpenSession is returned for
        /// OpenSession but not for SecureData, and at Progression 5 it is no longer returned for
        /// either.
        /// </summary>
        public List<AchievementDataSpecsPair> FindAchievements( PlayerProfileComponent profile, CompletionSpecs.MainTracker mainTracker )
        {
            List<AchievementDataSpecsPair> finalAchievements = new List<AchievementDataSpecsPair>();
            List<AchievementData> achievementDatas = GetAchievementsDataList( profile );
            List<CompletionSpecs> allSpecsDb = GetCompletionSpecs( profile );

            foreach ( var achvmt in achievementDatas )
            {
                if ( achvmt.Claimed == false )
                {
                    var specs = allSpecsDb.FirstOrDefault( x => x.Id == achvmt.Id );
                    // A state with no matching spec row is ignored rather than treated as
                    // incomplete.
                    if ( specs == null ) // Skip Removed achievement
                        continue;

                    if ( IsComplete( achvmt, specs ) == false && specs.TrackerMain == mainTracker )
                        finalAchievements.Add( new AchievementDataSpecsPair( achvmt, specs ) );
                }
            }

            return finalAchievements;
        }

        /// <summary>
        /// The write happens between the two event checks. Started fires when the old value was
        /// zero or below; after the write, unlocked or progression fires. Example with Parameter 3:
        /// setting 1 from 0 raises started and then progression, and setting 3 raises unlocked.
        /// When the goal is met but no unlocked handler is attached, the progression event is
        /// raised instead, and each later call on a completed state raises unlocked again.
        /// </summary>
        public void SetProgressionValue( AchievementData data, CompletionSpecs specs, float value, PlayerProfileComponent profile )
        {
            if ( data.Progression <= 0 )
            {
                if ( AchievementStartedEvent != null && SendEvents == true )
                    AchievementStartedEvent( this, new AchievementEventData( data, profile, specs.Parameter ) );
            }

            data.Progression = value;

            if ( IsComplete( data, specs ) == true && AchievementUnlockedEvent != null && SendEvents == true )
            {
                AchievementUnlockedEvent( this, new AchievementEventData( data, profile, specs.Parameter ) );
            }
            else if ( AchievementProgressionEvent != null && SendEvents == true )
            {
                AchievementProgressionEvent( this, new AchievementEventData( data, profile, specs.Parameter ) );
            }
        }

        /// <summary>
        /// Accumulates rather than overwrites, with the same event order as SetProgressionValue.
        /// Nothing clamps the sum, so progress can exceed Parameter.
        /// </summary>
        public void AddProgressionValue( AchievementData data, CompletionSpecs specs, float value, PlayerProfileComponent profile )
        {
            if ( data.Progression <= 0 )
            {
                if ( AchievementStartedEvent != null && SendEvents == true )
                    AchievementStartedEvent( this, new AchievementEventData( data, profile, specs.Parameter ) );
            }

            data.Progression += value;

            if ( IsComplete( data, specs ) == true && AchievementUnlockedEvent != null && SendEvents == true )
            {
                AchievementUnlockedEvent( this, new AchievementEventData( data, profile, specs.Parameter ) );
            }
            else if ( AchievementProgressionEvent != null && SendEvents == true )
            {
                AchievementProgressionEvent( this, new AchievementEventData( data, profile, specs.Parameter ) );
            }
        }

        /// <summary>
        /// Stops at the first claimable achievement; an empty list gives false.
        /// </summary>
        public bool IsAnyClaimable( PlayerProfileComponent profile )
        {
            var achievementDatas = GetAchievementsDataList( profile );
            foreach ( var data in achievementDatas )
            {
                if ( IsClaimable( profile, data ) == true )
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only for a state that is unclaimed, has a spec row, is displayed and has
        /// reached its goal.
        /// </summary>
        public bool IsClaimable( PlayerProfileComponent profile, AchievementData achv )
        {
            if ( achv.Claimed == true )
                return false;

            var specs = GetCompletionSpec( profile, achv );
            if ( specs == null ) // achievement was removed
                return false;

            if ( specs.Displayed == false )			
                return false;

            return IsComplete( specs, achv );
        }

        public bool IsComplete( PlayerProfileComponent profile, AchievementData achv )
        {
            var specs = GetCompletionSpec( profile, achv );

            return IsComplete( specs, achv );
        }

        /// <summary>
        /// A missing spec means the achievement was removed, and it is never complete. Otherwise
        /// the integer Parameter is promoted to float for the comparison.
        /// </summary>
        public bool IsComplete( CompletionSpecs specs, AchievementData achv )
        {
            if ( specs == null ) // achievement was removed
                return false;

            return specs.Parameter <= achv.Progression;
        }

        protected CompletionSpecs GetCompletionSpec( PlayerProfileComponent profile, AchievementData achv )
        {
            List<CompletionSpecs> allSpecsDb = GetCompletionSpecs( profile );
            var specs = allSpecsDb.FirstOrDefault( x => x.Id == achv.Id );
            return specs;
        }

        protected bool IsComplete( AchievementData achvData, CompletionSpecs specs )
        {
            // When specs is null the lifted comparison with a null int? yields false, which
            // matches the public overload.
            return specs?.Parameter <= achvData.Progression;
        }

        protected bool IsClaimable( AchievementData achvData, CompletionSpecs specs )
        {
            // The null-spec case yields false here through the same lifted comparison.
            return achvData.Claimed == false && specs?.Parameter <= achvData.Progression;
        }

        /// <summary>
        /// Returns an empty list when the profile, the database or the table is missing. Each table
        /// row rolls its own random items with the achievement income source, and every item is
        /// converted through GetObject with a null second argument.
        /// </summary>
        protected List<object> GetRewardsObjects( string tableName, PlayerProfileComponent profile )
        {
            if ( profile == null )
                return new List<object>( );

            List<object> objectRewards = new List<object>( );
            Database db = PerUserDatabase.GetDatabase( DatabasePath, profile.FedId, international: false );
            Rewards rewardsTable = db?.GetTable<Rewards>( tableName );


            if ( rewardsTable != null )
            {
                foreach ( var reward in rewardsTable )
                {
                    List<RewardItem> items = reward.CreateRandomRewards( GameTrackingComponent.IncomeSource.ACHIEVEMENT, World, profile );
                    for ( int i = 0; i < items.Count; i++ )
                    {
                        objectRewards.Add( items[ i ].GetObject( World, null ) );
                    }
                }
            }

            return objectRewards;
        }

        /// <summary>
        /// Returns the rolled RewardItem instances themselves. It dereferences the profile, the
        /// database and the table directly, so it needs a profile whose per-user database holds the
        /// named table.
        /// </summary>
        protected List<RewardItem> GetRewards( string tableName, PlayerProfileComponent profile )
        {
            List<RewardItem> itemRewards = new List<RewardItem>( );
            Database db = PerUserDatabase.GetDatabase( DatabasePath, profile.FedId, international: false );
            Rewards rewardsTable = db.GetTable<Rewards>( tableName );

            foreach ( var reward in rewardsTable )
            {
                List<RewardItem> items = reward.CreateRandomRewards( GameTrackingComponent.IncomeSource.ACHIEVEMENT, World, profile );
                itemRewards.AddRange( items );
            }

            return itemRewards;
        }

        protected void HookOnMetagameEvents()
        {
            var synchronization = World.GetSynchronization();

            if ( synchronization.IsServer == false )
                return;
        }

        protected void UnhookOffMetagameEvents()
        {
            var synchronization = World.GetSynchronization();

            if ( synchronization.IsServer == false )
                return;
        }

        #region ProfileLogin
        protected virtual void ProfileManager_OnLoginsPerDayIncreased( object sender, PlayerProfileComponent profile )
        {
            CheckLogin( profile );
            // Set after CheckLogin returns, so it is true once the handler finishes, whatever
            // CheckLogin did.
            LoginPerDayIncreasedCalled = true;
        }

        /// <summary>
        /// A null profile is ignored. Otherwise the flag is reset to false when at least one
        /// unclaimed, incomplete OpenSession achievement exists, and no progress is changed here.
        /// </summary>
        protected void CheckLogin( PlayerProfileComponent profile )
        {
            if ( profile == null )
                return;

            //Login per day
            var achievements = FindAchievements( profile, CompletionSpecs.MainTracker.OpenSession );
            foreach ( var achv in achievements )
            {
                LoginPerDayIncreasedCalled = false;
            }
        }
        #endregion          

        #region Gameplay
        protected void HookOnGameplayEvents()
        {
        }

        protected void UnhookGameplayEvents()
        {
        }

        /// <summary>
        /// OnSecureDataChanged reads only Profile from these arguments; TotalCount and IsSecure are
        /// carried but unused there.
        /// </summary>
        public class MatchStatsTokenCaptureChangedEventArgs : RoutedEventArgs
        {
            public readonly PlayerProfileComponent Profile;
            public readonly int TotalCount;
            public readonly bool IsSecure;

            public MatchStatsTokenCaptureChangedEventArgs( PlayerProfileComponent profile, int totalCount, bool isSecure )
            {
                this.Profile = profile;
                this.TotalCount = totalCount;
                this.IsSecure = isSecure;
            }
        }

        protected bool IsGameplayAchievementsUnlockable()
        {
            // A missing server component, or one of another type, counts as a public match, so
            // achievements stay unlockable.
            bool isPrivateMatch = (World.GetServer( ) as GameServerComponent)?.IsPrivateMatch ?? false;

            return !isPrivateMatch;
        }

        /// <summary>
        /// Each event adds exactly 1 to every pending SecureData achievement whose secondary
        /// tracker is empty, whatever TotalCount says; a goal of 10 therefore needs ten events.
        /// Achievements with a secondary tracker are skipped.
        /// </summary>
        protected void OnSecureDataChanged( Object sender, MatchStatsTokenCaptureChangedEventArgs args )
        {
            if (!IsGameplayAchievementsUnlockable())
                return;
            if ( args.Profile != null )
            {
                var achievements = FindAchievements( args.Profile, CompletionSpecs.MainTracker.SecureData);
                foreach ( var achv in achievements )
                {
                    if ( string.IsNullOrEmpty( achv.Specs.TrackerAlt ) )
                        AddProgressionValue( achv.Data, achv.Specs, 1.0f, args.Profile );
                }
            }
        }
        #endregion
    }
}
