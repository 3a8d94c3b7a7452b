namespace UserInterface.Menus.Options
{
    partial class HelpTab
    {
        public object state { get; set; }
    }
}
