namespace UserInterface.Menus.Options
{
    partial class SaveManagerMenu
    {
        public void OnSlotSelector(SaveTabButton saveSlot_1)
        {
        }

        /// <summary>The back button's touch: leaves the menu as GoBack decides.</summary>
        private void OnTouched()
        {
            GoBack(null);
        }
    }
}
