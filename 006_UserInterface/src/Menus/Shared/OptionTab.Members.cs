namespace UserInterface.Menus.Shared
{
    partial class OptionTab
    {
        public void Init(object sOFT)
        {
        }

        public void SetActive(bool value0)
        {
        }

        public OptionTab.CaptionData Caption { get; set; }

        public object CaptionText { get; set; }

        public OptionTab.GoalsData Goals { get; set; }

        public OptionTab.NotifierData Notifier { get; set; }

        public OptionTab.UpdateNotifierData UpdateNotifier { get; set; }

        public OptionTab.ContentTransformInfoData _contentTransformInfo { get; set; }

        public object tabName { get; set; }

        public class CaptionData
        {
            public int width { get; set; }

            public float y { get; set; }
        }

        public class ContentTransformInfoData
        {
            public int _zSort { get; set; }
        }

        public class GoalsData
        {
            public void showClipByLabel(string secondGoal)
            {
            }

            public bool Visible { get; set; }
        }

        public class NotifierData
        {
            public void disableClip()
            {
            }

            public void showClipByState(string value0)
            {
            }
        }

        public class UpdateNotifierData
        {
            public void disableClip()
            {
            }

            public bool Visible { get; set; }
        }
    }
}
