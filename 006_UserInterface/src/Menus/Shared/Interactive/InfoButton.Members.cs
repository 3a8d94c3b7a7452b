/*
 * Gives InfoButton enable, disable, hide, reset and language steps, and a way to read the current
 * ForumBanner. It also holds an onClickCallback slot and a _button carrying an AudioId and a
 * Callback, both typed object and null until set.
 */
using UserInterface.Menus.Main;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class InfoButton
    {
        public void Disable()
        {
        }

        public void Enable()
        {
        }

        public ForumBanner GetCurrentBanner()
        {
            return default;
        }

        public void Hide()
        {
        }

        public void Reset()
        {
        }

        public void SetLanguage(object existingKeys)
        {
        }

        public InfoButton.ButtonData _button { get; set; }

        public object onClickCallback { get; set; }

        public class ButtonData
        {
            public object AudioId { get; set; }

            public object Callback { get; set; }
        }
    }
}
