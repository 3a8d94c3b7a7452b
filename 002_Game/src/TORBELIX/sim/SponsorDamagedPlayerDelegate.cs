/*
 * Callback reporting damage dealt to a player under a sponsor action.
 */
using DBGame;

namespace TORBELIX.sim
{
    public delegate void SponsorDamagedPlayerDelegate(ISponsorAction sponsorAction, float damage);
}
