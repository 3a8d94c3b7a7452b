/*
 * Holds the menu title's surface: a read-only Text accessor, lifecycle and language calls with
 * empty bodies, and holders for the title and shadow strings that start null. The one piece of
 * logic is the two-string SetText, which joins its arguments and forwards the joined string to the
 * single-string SetText.
 */
namespace UserInterface.Menus.Shared
{
    partial class MenuTitle
    {
        /// <summary>The label's text field.</summary>
        public Ixtarex.Engine.UI.Flash.Text.Textfield Text { get { return tf; } }

        public void Destroy()
        {
        }

        public void HideNoAnimation()
        {
        }

        public void Init(object value0)
        {
        }

        public void NextInvoke(string value0, object value1)
        {
        }

        public void SetLanguage()
        {
        }

        public void Show()
        {
        }

        /// <summary>Sets the title to the text followed by the second string (none: the text alone).</summary>
        public void SetText(string text, string more)
        {
            // The strings are joined before the call, so the overload receives one finished
            // string. For example, ("Round ", "3") becomes "Round 3". C# treats a null operand as
            // empty text, so a null second string passes text unchanged, and two nulls pass an
            // empty string.
            SetText(text + more);
        }

        public void SubscribeToLanguageChange()
        {
        }

        public object TextString { get; set; }

        public MenuTitle.Text_ShadowData Text_Shadow { get; set; }

        public MenuTitle.TitleTextData TitleText { get; set; }

        public class Text_ShadowData
        {
            public object text { get; set; }
        }

        public class TitleTextData
        {
            public string text { get; set; }
        }
    }
}
