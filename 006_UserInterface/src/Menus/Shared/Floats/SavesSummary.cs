namespace UserInterface.Menus.Shared.Floats
{
    public class SavesSummary
    {
        public static object getSaveSlots(object district)
        {
            return default;
        }

        public object SaveInfo { get; set; }
    }
}
