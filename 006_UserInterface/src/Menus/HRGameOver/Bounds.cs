/*
 * Holds a size of x and y floats; each Bounds makes its own size.
 */
namespace UserInterface.Menus.HRGameOver
{
    public class Bounds
    {
        public SizeData size { get; set; } = new SizeData();

        public class SizeData
        {
            public float x { get; set; }

            public float y { get; set; }
        }
    }
}
