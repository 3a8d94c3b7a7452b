namespace UserInterface.Menus.HRGameOver
{
    public class Bounds
    {
        public object size { get; set; }

        public class SizeData
        {
            public float x { get; set; }

            public float y { get; set; }
        }
    }
}
