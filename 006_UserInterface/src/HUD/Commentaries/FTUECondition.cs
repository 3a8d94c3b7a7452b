namespace UserInterface.HUD.Commentaries
{
    public class FTUECondition
    {
        /// <summary>How many objects the FTUE waits for (counted up as they are made).</summary>
        public static int required_objects;
    }
}
