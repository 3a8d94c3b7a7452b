namespace UserInterface.Menus
{
    public class LabelsManager
    {
        public static object GetText(object uI_CUSTOM_CUSTOM)
        {
            return default;
        }
    }
}
