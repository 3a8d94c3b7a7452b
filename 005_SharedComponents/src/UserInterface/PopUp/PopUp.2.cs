/*
 * Shows a modal message with one button over a dimmed background, driven through a MenuStack.
 * ShowPopUp registers the PopUp type against the given container and pushes it, with PopUpData,
 * onto a caller-supplied or new stack. Init, set as the OnPush callback, copies the data's texts
 * into the "label" children and sets the background alpha. Show subscribes to the button tap, and
 * the tap pops the stack taken from the data.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using System;

namespace SharedComponents.UserInterface.PopUp
{
	public class PopUpData
	{
        public string message = "SECTION IN PROGRESS";
        public string buttonLabel = "OK";
        public float? backgroundAlpha = 0.5f;
        public MenuStack popupStack = new MenuStack();
    }

    [FastAccess]
    public class PopUp : Menu
    {
        public Sprite message;
        public Sprite button;
        public Sprite background;

        public MenuStack PopUpStack { get; private set; }

        public PopUp()
        {
            OnPush = Init;
        }

        public static void ShowPopUp(DisplayObjectContainer container, string path, MenuStack stack = null, PopUpData data = null)
		{
            var popup = new PopUp { PopUpStack = stack ?? new MenuStack() };
			if(path != null)
			{
				Ixtarex.Engine.FlashEngine.Instance.GetFile(path);
			}
			popup.PopUpStack.RegisterMenuType(typeof(PopUp), container);
            // Caller data keeps its texts but always has its popupStack replaced, so the tap pops
            // the stack the popup was pushed onto.
            data = data ?? new PopUpData(){ popupStack = popup.PopUpStack };
            data.popupStack = popup.PopUpStack;
            popup.PopUpStack.Push(typeof(PopUp), data);
		}

		public override void SetLanguage()
		{
		}

		protected internal override void Show(Type previousMenu = null)
		{
			base.Show(previousMenu);
            // Subscribed on every Show and removed only by the tap handler.
            button.TouchTap += Button_TouchTap;
        }

		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
            // Stretches the background to the full given size so it covers whatever lies behind
            // the popup.
            background.Width = width;
            background.Height = height;
        }

        private void Init(object param)
        {
            var popupData = ((PopUpData)param) ?? new PopUpData();
            ((Textfield)message.GetChildByName("label")).Text = popupData.message ?? new PopUpData().message;
            ((Textfield)button.GetChildByName("label")).Text = popupData.buttonLabel ?? new PopUpData().buttonLabel;
            // A null alpha falls back to the default 0.5; the trailing 0 applies only if that
            // default were null.
            background.Alpha = popupData.backgroundAlpha ?? new PopUpData().backgroundAlpha ?? 0;
            PopUpStack = popupData.popupStack ?? new MenuStack();
        }

        private void Button_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            // Unsubscribes before popping, so a second tap cannot pop the stack again.
            button.TouchTap -= Button_TouchTap;
            PopUpStack.Pop();
        }
    }
}
