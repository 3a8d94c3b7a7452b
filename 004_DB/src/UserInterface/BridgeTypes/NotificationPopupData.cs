using Ixtarex.Engine;

namespace UserInterface.BridgeTypes
{
    /// <summary>A popup with one button; owner is who asked, so that it knows the confirmation is for it.</summary>
    public class NotificationPopupData
    {
        public object owner;
        public LocId title;
        public LocId message;
        public LocId button;

        public NotificationPopupData(object owner, LocId title, LocId message, LocId button)
        {
            this.owner = owner;
            this.title = title;
            this.message = message;
            this.button = button;
        }
    }
}
