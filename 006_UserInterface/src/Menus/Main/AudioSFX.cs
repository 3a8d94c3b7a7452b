/*
 * Holds static, settable, untyped sound-effect handles for navigation, back and none.
 */
namespace UserInterface.Menus.Main.Audio
{
    public class AudioSFX
    {
        public static object Navigation { get; set; }

        public static object Back { get; set; }

        public static object None { get; set; }
    }
}
