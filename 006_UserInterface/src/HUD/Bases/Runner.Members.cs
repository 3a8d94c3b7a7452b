/*
 * Adds a Touchable bool, false until set, to partial Runner.
 */
namespace UserInterface.HUD.Bases
{
    partial class Runner
    {
        public bool Touchable { get; set; }
    }
}
