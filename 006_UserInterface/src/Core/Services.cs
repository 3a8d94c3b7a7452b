namespace UserInterface.Core
{
    public class Services
    {
        public static object Communications { get; set; }
    }
}
