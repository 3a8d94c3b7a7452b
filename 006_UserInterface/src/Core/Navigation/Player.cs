namespace UserInterface.Core.Navigation
{
    /// <summary>An athlete who plays (not a manager or coach): the one a team chemistry bonus is worked out for.</summary>
    public class Player : DB.Athlete
    {
    }
}
