using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.UserProfile
{
    /// <summary>Texts by numeric string id (the ids stay hidden: the text is what the id's LocId gives).</summary>
    public static class Strings
    {
        public static string Get(uint id)
        {
            return new LocId((int)id).GetLocalizedString().Text;
        }
    }
}
