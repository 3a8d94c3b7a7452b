/*
 * Gives UserStatIcon a getProperty that takes a string and returns an object.
 */
namespace UserInterface.Menus.UserProfile
{
    partial class UserStatIcon
    {
        public object getProperty(string value0)
        {
            return default;
        }
    }
}
