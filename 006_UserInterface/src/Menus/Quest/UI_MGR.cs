namespace UserInterface.Menus.Quest
{
    public class UI_MGR
    {
        public static object m_instance { get; set; }
    }
}
