namespace UserInterface.Menus.Training
{
    public class Apps
    {
        public object Database { get; set; }

        public object Player { get; set; }

        public static Apps Safe { get; set; }
    }
}
