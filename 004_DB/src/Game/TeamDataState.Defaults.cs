namespace Game
{
    public partial class TeamDataState
    {
        /// <summary>A team that has played nothing yet: no score, and its lists empty until the match fills them.</summary>
        private void launchDefaults(DB.Database database)
        {
            score = 0;
            currentBatter = 0;
            inningsScores = new int[0];
            athletes = new DB.Athlete.ID[0];
            defensiveLayout = new DB.Athlete.ID[0];
            battingOrder = new DB.Athlete.ID[0];
            battingSubstitutes = new DB.Athlete.ID[0];
            pitchingSubstitutes = new DB.Athlete.ID[0];
            battingSubstitutesUsed = new DB.Athlete.ID[0];
            pitchingSubstitutesUsed = new DB.Athlete.ID[0];
            baseCoaches = new DB.Athlete.ID[0];
        }
    }
}
