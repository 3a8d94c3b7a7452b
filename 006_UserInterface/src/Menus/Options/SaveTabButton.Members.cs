namespace UserInterface.Menus.Options
{
    partial class SaveTabButton
    {
        public object gender { get; set; }

        public bool visibile { get; set; }
    }
}
