namespace UserInterface.HUD.Commentaries
{
    public class FTUECondition
    {
        public static object required_objects { get; set; }
    }
}
