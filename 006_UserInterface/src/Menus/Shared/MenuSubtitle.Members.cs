/*
 * Gives the subtitle a read-only Text accessor with no setter, Hide, Init and Show calls with
 * empty bodies, and a Text_Shadow holder, null until set, whose text is untyped.
 */
namespace UserInterface.Menus.Shared
{
    partial class MenuSubtitle
    {
        /// <summary>The label's text field.</summary>
        public Ixtarex.Engine.UI.Flash.Text.Textfield Text { get { return tf; } }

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
