/*
 * Declares calls for attaching pitch, user and tribe objects and for showing info, both with empty
 * bodies. TouchDisabled starts false.
 */
namespace UserInterface.Menus.Shared.Rooms
{
    partial class PitchTypeElement
    {
        public void SetModelAttached(object pitchData, object user, object tribe)
        {
        }

        public void ShowInfo(bool active)
        {
        }

        public bool TouchDisabled { get; set; }
    }
}
