namespace DB
{
    /// <summary>What the club-coloured clips read of a club id: its index among the database's clubs, which is also
    /// their frame.</summary>
    public static class ClubMembers
    {
        /// <summary>The club's place in db.m_clubs, or -1 for a club the database does not hold.</summary>
        public static int ToIndex(this Club.ID id, Database db)
        {
            return db.m_clubs.FindIndex(club => club.m_id == id);
        }
    }
}
