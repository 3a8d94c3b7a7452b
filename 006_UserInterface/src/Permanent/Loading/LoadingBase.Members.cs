/*
 * Gives LoadingBase an Enabled flag and an OnCameraBoundingState object.
 */
namespace UserInterface.Permanent.Loading
{
    partial class LoadingBase
    {
        public bool Enabled { get; set; }

        public object OnCameraBoundingState { get; set; }
    }
}
