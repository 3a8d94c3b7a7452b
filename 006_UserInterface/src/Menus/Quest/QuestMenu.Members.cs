namespace UserInterface.Menus.Quest
{
    partial class QuestMenu
    {
        public void OnBlockInput(bool value0)
        {
        }

        public object SetControllerHandler(object value0)
        {
            return default;
        }
    }
}
