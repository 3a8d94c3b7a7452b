/*
 * Declares the TipsList callback types for tip pressed, tip selected, back and up, each taking one
 * object. Its constructor passes Direction.Vertical to the base class.
 */
namespace UserInterface.Menus.Options
{
    partial class TipsList
    {
        public delegate void TipPressedDelegate(object tip);
        public delegate void TipSelectedDelegate(object tip);
        public delegate void BackPressedDelegate(object sender);
        public delegate void UpPressedDelegate(object sender);

        public TipsList()
            : base(Direction.Vertical)
        {
        }
    }
}
