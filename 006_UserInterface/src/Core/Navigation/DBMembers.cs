using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DB;
using Game;

namespace UserInterface.Core.Navigation
{
    /// <summary>
    /// The members the baseball menus (MenuPlus) call on the database, its rows and the player profile, over the
    /// rows' own fields; what a row does not hold (owned cards, profile settings and statistics) is kept here.
    /// </summary>
    public static class DBMembers
    {
        /// <summary>The row of type T with the id (Database.Get).</summary>
        public static T FindActive<T>(this Database database, Enum id) where T : class
        {
            return database.Get<T>(id);
        }

        /// <summary>The stars of the athlete that the player owns: those of its owned card, none without one.</summary>
        public static int StarsOwned(this Athlete athlete, Database database)
        {
            Owned owned = database.index.owned.GetOwnedByContent(athlete.m_id);
            return owned == null ? 0 : owned.stars;
        }

        private static readonly ConditionalWeakTable<Database, DatabaseIndex> s_indexes = new ConditionalWeakTable<Database, DatabaseIndex>();
        private static readonly ConditionalWeakTable<BBRPlayerProfileData, ProfileValues> s_profiles = new ConditionalWeakTable<BBRPlayerProfileData, ProfileValues>();

        extension(Athlete athlete)
        {
            public AthleteArchetype.ID ArchetypeID => athlete.m_archetype;

            public string FullName => athlete.m_name;

            public int StarsMax => (int)athlete.m_stars;
        }

        extension(Athlete.ID id)
        {
            /// <summary>The athlete's entity id, the key of its model on screen.</summary>
            public string eid => id.ToString();
        }

        extension(Athlete3DModelData data)
        {
            public Club.ID team => data.clubId;

            public ClubsUniform.ID type => data.uniformId;

            /// <summary>The model data marks no booster.</summary>
            public bool isBooster => false;
        }

        extension(Database database)
        {
            public DatabaseIndex index => s_indexes.GetValue(database, d => new DatabaseIndex());
        }

        extension(BBRPlayerProfileData profile)
        {
            public ProfileValues MySettings => s_profiles.GetValue(profile, p => new ProfileValues());

            public ProfileValues Stats => profile.MySettings;

            public ProfileValues Currency => profile.MySettings;

            public ProfileValues VIP => profile.MySettings;

            public string Avatar => profile.MySettings.avatar;
        }

        /// <summary>What the database holds beside its tables: the player's owned cards, by the athlete they show.</summary>
        public class DatabaseIndex
        {
            public readonly OwnedIndex owned = new OwnedIndex();
        }

        public class OwnedIndex
        {
            public readonly Dictionary<Athlete.ID, Owned> byContent = new Dictionary<Athlete.ID, Owned>();

            public Owned GetOwnedByContent(Athlete.ID id)
            {
                Owned owned;
                return byContent.TryGetValue(id, out owned) ? owned : null;
            }
        }

        /// <summary>A profile's settings, statistics, currency, VIP powers and avatar, by id; an id not set gives the default.</summary>
        public class ProfileValues
        {
            public readonly Dictionary<object, object> values = new Dictionary<object, object>();

            public string avatar;

            public int Bits;

            public ProfileValues Powers => this;

            public T getValueOrDefault<T>(object id)
            {
                object value;
                return id != null && values.TryGetValue(id, out value) ? (T)value : default(T);
            }

            public T GetValue<T>(object id)
            {
                return getValueOrDefault<T>(id);
            }

            public int GetCount(object id)
            {
                return getValueOrDefault<int>(id);
            }
        }
    }
}
