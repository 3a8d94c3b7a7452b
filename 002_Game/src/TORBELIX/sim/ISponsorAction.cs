/*
 * Sponsor action with creator and recipient IDs, two scores and a settable score callback.
 */
namespace TORBELIX.sim
{
    public interface ISponsorAction
    {
        string CreatedByID { get; set; }

        string CreatedForID { get; set; }
        
        int CreateScore { get; set; }
        
        int SuccessScore { get; set; }

        AddSponsorScoreDelegate AddSponsorScore { get; set; }
    }
}
