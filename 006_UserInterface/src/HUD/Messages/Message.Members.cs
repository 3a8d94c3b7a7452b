/*
 * Gives Message a static Generate from two strings and a gameObject typed object.
 */
namespace UserInterface.HUD.Messages
{
    partial class Message
    {
        public static Message Generate(string movementName, string value1)
        {
            return default;
        }

        public object gameObject { get; set; }
    }
}
