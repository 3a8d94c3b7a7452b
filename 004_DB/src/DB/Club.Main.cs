using System.Collections.Generic;
using System.Linq;

namespace DB
{
    /// <summary>What the baseball main menu's team tabs read of the clubs (TeamButtons).</summary>
    public partial class Club
    {
        /// <summary>The selectable clubs of the database loaded last, in table order: one team tab each.</summary>
        public static List<ID> DefaultIDs
        {
            get { return Database.Instance?.m_clubs.Where(c => c.m_selectableTeam).Select(c => c.m_id).ToList() ?? new List<ID>(); }
        }

        public string Name { get { return m_name; } }
    }

    public partial class Database
    {
        /// <summary>The clubs table, looked up by id.</summary>
        public ClubTable Clubs { get { return new ClubTable(this); } }

        public class ClubTable
        {
            private readonly Database database;

            public ClubTable(Database database)
            {
                this.database = database;
            }

            /// <summary>The club of that id; null when the table holds none (live: the loaded rows, the only ones here).</summary>
            public Club SafeLookupLive(Club.ID id, bool live)
            {
                return database.Get<Club>(id);
            }
        }
    }
}
