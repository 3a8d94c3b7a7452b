namespace UserInterface.Menus.Substitute
{
    partial class SubstitutePanel
    {
        public object Enable()
        {
            return default;
        }

        public object state { get; set; }
    }
}
