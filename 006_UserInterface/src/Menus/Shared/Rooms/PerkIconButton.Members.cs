/*
 * Declares the perk button's enable and disable calls and setters for a regular or rising-star
 * perk, all with empty bodies. It also holds a MainBridgeComponent reference that starts null.
 */
namespace UserInterface.Menus.Shared.Rooms
{
    partial class PerkIconButton
    {
        public void disableButton()
        {
        }

        public void enableButton()
        {
        }

        public void setPerk(object getPerkById)
        {
        }

        public void setRisingStarPerk(object getAthletePerkByAthleteId)
        {
        }

        public MainBridgeComponent mainBridge { get; set; }
    }
}
