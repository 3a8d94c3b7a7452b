namespace UserInterface.Services
{
    public class DataController
    {
        public static object avatarsProperties { get; set; }
    }
}
