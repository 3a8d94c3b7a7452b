namespace UserInterface.Menus.UserProfile
{
    public class AS3
    {
        public static object Tweening { get; set; }
    }
}
