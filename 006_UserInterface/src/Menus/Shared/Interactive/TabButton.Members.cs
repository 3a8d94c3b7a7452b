using System;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class TabButton
    {
        public event Action<object> Click;

        /// <summary>The woven constructor's factory: a new tab button for the owner's field of that name.</summary>
        public static object FastCreate(Ixtarex.Aspects.IFastAccess value0, string value1, string value2, int value3)
        {
            return new TabButton { Name = value2 };
        }

        /// <summary>The tab button an event came from (null: none).</summary>
        public static TabButton GetValue(object obj)
        {
            return obj as TabButton;
        }

        public void Hide()
        {
            Visible = false;
        }

        public void SetController(object controllerInput)
        {
        }

        public void Show()
        {
            Visible = true;
        }

        public float BlurX { get; set; }

        public float BlurY { get; set; }

        public bool CanBePressed { get; set; }

        /// <summary>Selects or clears the tab: the flag and the activated/deactivated state go together.</summary>
        public new bool Active
        {
            get { return isActive; }
            set { isActive = value; State = value ? ACTIVATED : DEACTIVATED; }
        }

        public object Label { get; set; }

        public Action OnMouseClick { get; set; }

        public TabButton.ButtonTitleData buttonTitle { get; set; }

        private Action<object> _clickHandler;

        /// <summary>Run on the button's tap (handed the button); setting another replaces it.</summary>
        public Action<object> clickHandler
        {
            get { return _clickHandler; }
            set
            {
                if (_clickHandler != null)
                    TouchTap -= _clickHandler;
                _clickHandler = value;
                if (value != null)
                    TouchTap += value;
            }
        }

        public int dataIndex { get; set; }

        public TabButton.TxtData txt { get; set; } = new TabButton.TxtData();

        public object value { get; set; }

        public object verticalAlign { get; set; }

        public class ButtonTitleData
        {
            public object text { get; set; }
        }

        public class TxtData
        {
            public object text { get; set; }
        }
    }
}
