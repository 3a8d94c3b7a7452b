using Ixtarex.Engine;

namespace UserInterface.BridgeTypes
{
    /// <summary>A yes/no popup; owner is who asked, so that it knows the answer is for it.</summary>
    public class ConfirmationPopupData
    {
        public object owner;
        public LocId title;
        public LocId desc;
        public LocId yes;
        public LocId no;

        public ConfirmationPopupData(object owner, LocId title, LocId desc, LocId yes, LocId no)
        {
            this.owner = owner;
            this.title = title;
            this.desc = desc;
            this.yes = yes;
            this.no = no;
        }
    }
}
