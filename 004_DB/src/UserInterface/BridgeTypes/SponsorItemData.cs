/*
 * Pairs a sponsor item with its ID so the UI can show it and refer back to it; the constructor
 * stores both as given.
 */
namespace UserInterface.BridgeTypes
{
    /// <summary>A sponsor item the spectator can use.</summary>
    public struct SponsorItemData
    {
        public DBGame.SponsorItem.ID id;
        public DBGame.SponsorItem sponsorItem;

        public SponsorItemData(DBGame.SponsorItem.ID id, DBGame.SponsorItem sponsorItem)
        {
            this.id = id;
            this.sponsorItem = sponsorItem;
        }
    }
}
