/*
 * The actions a sponsor can select, as passed to SelectSponsorAction.
 */
namespace UserInterface.BridgeTypes
{
    public enum SponsorAction
    {
        Place,
        RotateLeft,
        RotateRight,
        RotateSpawn,
        DropFromAbove,
    }
}
