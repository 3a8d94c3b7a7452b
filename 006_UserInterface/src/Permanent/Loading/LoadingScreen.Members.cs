/*
 * Gives LoadingScreen an Enabled flag and a Toggle that takes a bool.
 */
namespace UserInterface.Permanent.Loading
{
    partial class LoadingScreen
    {
        public void Toggle(bool value0)
        {
        }

        public bool Enabled { get; set; }
    }
}
