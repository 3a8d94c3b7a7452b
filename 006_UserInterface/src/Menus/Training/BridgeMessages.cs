namespace UserInterface.Menus.Training
{
    /// <summary>A message of the training menu to the game: what it changes in the database.</summary>
    public abstract class BridgeMessage
    {
        /// <summary>Applies the message; false when there was nothing to change.</summary>
        public abstract bool Apply(DB.Database database);
    }

    /// <summary>The athlete's spent points become the assigned ones.</summary>
    public class MessageChangeAssignedPerkPoints : BridgeMessage
    {
        private readonly DB.Athlete.ID _athlete;
        private readonly int _points;

        public MessageChangeAssignedPerkPoints(DB.Athlete.ID athlete, int points)
        {
            _athlete = athlete;
            _points = points;
        }

        public override bool Apply(DB.Database database)
        {
            if (_athlete == DB.Athlete.ID.AthleteNone)
                return false;
            database.SetChangedAthleteAttributePointsSpent(_athlete, _points);
            return true;
        }
    }

    /// <summary>The athlete evolves to his next tier.</summary>
    public class MessageChangeToNextTier : BridgeMessage
    {
        private readonly DB.Athlete.ID _athlete;

        public MessageChangeToNextTier(DB.Athlete.ID athlete)
        {
            _athlete = athlete;
        }

        public override bool Apply(DB.Database database)
        {
            DB.Tier.ID tier = database.GetAthleteAttributeTierID(_athlete);
            DB.Tier.ID next = database.GetNextTierId(tier);
            if (_athlete == DB.Athlete.ID.AthleteNone || next == tier)
                return false;
            database.SetChangedAthleteAttributeTierID(_athlete, next);
            return true;
        }
    }

    /// <summary>The lineup is to be updated (the database holds no lineup: it is told as done).</summary>
    public class MessageUpdateLineup : BridgeMessage
    {
        public MessageUpdateLineup(Bridge.LineupSource source)
        {
            Source = source;
        }

        public Bridge.LineupSource Source { get; }

        public override bool Apply(DB.Database database)
        {
            return true;
        }
    }
}
