namespace UserInterface.Menus.Options
{
    partial class SaveManagerMenu
    {
        public void OnSlotSelector(SaveTabButton saveSlot_1)
        {
        }

        public object OnTouched { get; set; }
    }
}
