/*
 * Callback that adds a score for a given sponsor action.
 */
namespace TORBELIX.sim
{
    public delegate void AddSponsorScoreDelegate(ISponsorAction sponsorAction, int score);
}
