/*
 * Is built from a club id, a string and two integers.
 */
namespace UserInterface.Menus.DreamTeam
{
    public class UnlockedData
    {
        public UnlockedData(object clubId, string value1, int value2, int value3)
        {
        }
    }
}
