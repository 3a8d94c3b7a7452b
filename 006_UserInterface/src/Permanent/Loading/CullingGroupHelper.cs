/*
 * A helper with a static settable Instance, null until set, and an UnRegisterBoundsEvent that
 * takes an object.
 */
namespace UserInterface.Permanent.Loading
{
    public class CullingGroupHelper
    {
        public void UnRegisterBoundsEvent(object onCameraBoundingState)
        {
        }

        public static UserInterface.Permanent.Loading.CullingGroupHelper Instance { get; set; }
    }
}
