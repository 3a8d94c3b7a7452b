namespace UserInterface.Menus
{
    public class UIManager
    {
        public static void OnUpdate(object movieClip)
        {
        }

        public static UIManager Instance { get; set; }

        public bool IsTouchDisabled { get; set; }

        public static object UITeamModel { get; set; }

        public static object current { get; set; }
    }
}
