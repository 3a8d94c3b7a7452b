namespace UserInterface
{
    public class App
    {
        public static App Instance { get; set; }

        public object mclick { get; set; }
    }
}
