/*
 * Adds NextInvoke to the partial TeamSelectProgress class, taking a string and four objects.
 */
namespace UserInterface.Menus.Career
{
    partial class TeamSelectProgress
    {
        public void NextInvoke(string value0, object instance, object otherPlayerProfileDataCached, object currentProgress, object value4)
        {
        }
    }
}
