namespace UserInterface.Menus.Shared
{
    partial class MenuSubtitle
    {
        public void Hide()
        {
        }

        public void Init(object value0)
        {
        }

        public void Show()
        {
        }

        public MenuSubtitle.Text_ShadowData Text_Shadow { get; set; }

        public class Text_ShadowData
        {
            public object text { get; set; }
        }
    }
}
