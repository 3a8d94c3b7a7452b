namespace UserInterface.Core
{
    public class Sounds
    {
        public static object SoundsController { get; set; }
    }
}
