/*
 * A plain settable pair of strings, Logo and TeamName, with no checks on either.
 */
namespace UserInterface.Services
{
    public class ClubInfoData
    {
        public string Logo { get; set; }

        public string TeamName { get; set; }
    }
}
