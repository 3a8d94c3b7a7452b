/*
 * Drives the HUD's multiplier display: callers show or hide it, refresh its data and chances, lay
 * it out again and dispose it, with flags for input, visibility and tween completion.
 */
namespace UserInterface.HUD
{
    public class HRMultiplier
    {
        public HRMultiplier()
        {
        }

        public HRMultiplier(object value0)
        {
        }

        public void Dispose()
        {
        }

        public void Hide()
        {
        }

        public void Hide(bool value0)
        {
        }

        public void Show()
        {
        }

        public void Update()
        {
        }

        public void UpdateChances()
        {
        }

        public void UpdateData()
        {
        }

        public bool TweenComplete { get; set; }

        public bool Visible { get; set; }

        public bool mouseChildren { get; set; }

        public bool mouseEnabled { get; set; }

        /// <summary>
        /// Separate from Visible, with its own backing field, so setting one leaves the other as it
        /// was.
        /// </summary>
        public bool visible { get; set; }

        /// <summary>Lays the part out again for the stage's size.</summary>
        public void Resize()
        {
        }
    }
}
