/*
 * Adds team-selection helpers to the partial CareerTeamSelectMenu class. Of these, only
 * GetDreamTeam computes a value: it builds a DreamTeam for a club that DreamTeam.IsDreamTeam
 * accepts.
 */
using Club = DB.Club;

namespace UserInterface.Menus.Career
{
    partial class CareerTeamSelectMenu
    {
        public TeamButtonTab GetCentralButton()
        {
            return default;
        }

        public T GetData<T>(string value0)
        {
            return default;
        }

        /// <summary>The dream team of that club (null: the club has none).</summary>
        public DreamTeam GetDreamTeam(Club.ID clubId)
        {
            // A new DreamTeam is built on every call, so two calls for the same club return two
            // distinct objects.
            return DreamTeam.IsDreamTeam(clubId) ? new DreamTeam(clubId) : null;
        }

        public void HideElement(TeamButtonTab _btnTeam2)
        {
        }

        public void SetState(string value0)
        {
        }
    }
}
