namespace UserInterface.Menus.Main
{
    public class AudioSFX
    {
        public static object Navigation { get; set; }
    }
}
