namespace UserInterface.Menus.Career
{
    public class CustomStage
    {
        public static object CustomStageMain { get; set; }
    }
}
