namespace UserInterface.Menus.Career
{
    /// <summary>The text of a LocId (hidden ids give back their key).</summary>
    public class LocManager
    {
        public static string GetText(Ixtarex.Engine.LocId id)
        {
            return id.GetLocalizedString().Text;
        }
    }
}
