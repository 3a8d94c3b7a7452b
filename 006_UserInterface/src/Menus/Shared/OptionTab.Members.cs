/*
 * Keeps the state of an option tab: the storage it was set up for, its caption's layout and text,
 * and the state of its goals badge, new-goal notifier and update notifier. Each nested class only
 * records the values it is given and draws nothing itself.
 */
namespace UserInterface.Menus.Shared
{
    partial class OptionTab
    {
        /// <summary>Sets the tab up for data kept in that storage.</summary>
        public void Init(DB.StorageType storage)
        {
            Storage = storage;
        }

        /// <summary>
        /// Only Init sets this, so before Init it holds the enum's default value.
        /// </summary>
        public DB.StorageType Storage { get; private set; }

        /// <summary>
        /// Each nested state object starts filled in, so callers can use it without a null check
        /// unless it is set to null.
        /// </summary>
        public OptionTab.CaptionData Caption { get; set; } = new OptionTab.CaptionData();

        /// <summary>The tab's caption text.</summary>
        public string CaptionText { get; set; }

        public OptionTab.GoalsData Goals { get; set; } = new OptionTab.GoalsData();

        public OptionTab.NotifierData Notifier { get; set; } = new OptionTab.NotifierData();

        public OptionTab.UpdateNotifierData UpdateNotifier { get; set; } = new OptionTab.UpdateNotifierData();

        public class CaptionData
        {
            public float width { get; set; }

            public float y { get; set; }
        }

        /// <summary>The goals badge: shown or not, on the frame of a label.</summary>
        public class GoalsData
        {
            /// <summary>
            /// Only records the label; Visible stays as it is.
            /// </summary>
            public void showClipByLabel(string label)
            {
                Label = label;
            }

            public string Label { get; private set; }

            public bool Visible { get; set; }
        }

        /// <summary>The new-goal notifier: a state clip, or none.</summary>
        public class NotifierData
        {
            public void disableClip()
            {
                // A null State is what stands for "no clip".
                State = null;
            }

            public void showClipByState(string state)
            {
                State = state;
            }

            public string State { get; private set; }
        }

        public class UpdateNotifierData
        {
            public void disableClip()
            {
                // Turns visibility off; there is no matching method to show it, so Visible is set
                // directly for that.
                Visible = false;
            }

            public bool Visible { get; set; }
        }
    }
}
