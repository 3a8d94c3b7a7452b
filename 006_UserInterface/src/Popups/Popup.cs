using System;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using SharedComponents.UserInterface;
using static Ixtarex.Engine.InputManager;

namespace UserInterface.Popups
{
	/// <summary>
	/// A popup on a root's popup stack. Its first answer (a button, or the back key that the menus
	/// beneath leave to it) takes it off the stack; answers given while it leaves count for nothing.
	/// </summary>
	public abstract class Popup : Menu
	{
		private bool _answered;

		protected SharedBridgeComponent Bridge { get; private set; }

		public override void SetLanguage()
		{
		}

		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
		}

		protected internal override void Show(Type previousMenu = null)
		{
			_answered = false;
			Bridge = this.GetBridge<SharedBridgeComponent>();
			Bridge.KeyPressed += OnKeyPressed;
			base.Show(previousMenu);
		}

		protected internal override void Hide(Type nextMenu = null)
		{
			Bridge.KeyPressed -= OnKeyPressed;
			base.Hide(nextMenu);
		}

		/// <summary>
		/// Takes the popup off its stack on the first answer; false when it was answered already.
		/// </summary>
		protected bool Answer()
		{
			if (_answered)
				return false;
			_answered = true;
			MenuStack.Pop();
			return true;
		}

		/// <summary>
		/// The back key gives the popup's cancelling answer.
		/// </summary>
		protected abstract void OnBack();

		private void OnKeyPressed(Key key)
		{
			if (key == Key.Back && MenuStack.Top == this)
				OnBack();
		}
	}
}
