/*
 * Debug component that shows a watermark on the stage and feeds it text from WatermarkLogger. On
 * start it subscribes to TextLogged and logs the text collected so far; on stop it unsubscribes.
 * Showing adds the watermark to the stage with the current Alignment, and hiding removes it from
 * whatever parent holds it.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Components;

using Ixtarex.Logs;

namespace SharedComponents.UserInterface.Diagnostics.Watermark
{
	[Component("Debug/Watermark", false)]
	public class WatermarkComponent : DebugComponent
	{
		private readonly Watermark _watermark;
		
		public Watermark.Position Alignment { get; set; }

		public int FontSize { get => _watermark.FontSize; set => _watermark.FontSize = value; }

		public WatermarkComponent()
		{
			_watermark = new Watermark(Watermark.Position.Bottom);
			this.ToggleKey = InputManager.Key.Back;
			this.ToggleTapSequence = "68774";
			this.VisibleOnStart = true;
		}

		public override void OnStart()
		{
			base.OnStart();
			WatermarkLogger.Instance.TextLogged += LogText;
            _watermark.Log(WatermarkLogger.Instance.Text);
		}

		public override void OnStop()
		{
			base.OnStop();
			WatermarkLogger.Instance.TextLogged -= LogText;
		}

        protected override void SetVisibility(bool value)
		{
            if (value)
            {
                // Without a SwfComponent a show request does nothing. Alignment is read only here,
                // so changing it takes effect the next time the watermark is shown.
                if (SwfComponent != null)
                {
                    _watermark.Align = Alignment;
                    SwfComponent.Stage.AddChild(_watermark);
                }
            }
            else
            {
                _watermark.Parent?.RemoveChild(_watermark);
            }
		}

		private void LogText(string text)
		{
			_watermark.Log(text);
		}
	}
}
