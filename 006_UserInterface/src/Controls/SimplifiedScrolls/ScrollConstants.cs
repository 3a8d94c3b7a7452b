/*
 * Holds one shared float constant for the simplified scroll controls.
 */
namespace UserInterface.Controls.SimplifiedScrolls
{
    public static class ScrollConstants
    {
        public const float AngleCommon = -0.095f;
    }
}
