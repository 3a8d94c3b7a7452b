namespace UserInterface.Menus
{
    /// <summary>The text of a LocId (hidden ids give back their key).</summary>
    public class LabelsManager
    {
        public static string GetText(Ixtarex.Engine.LocId uI_CUSTOM_CUSTOM)
        {
            return uI_CUSTOM_CUSTOM.GetLocalizedString().Text;
        }
    }
}
