/*
 * Spectator button for tracking a target: it shows a player name and a label, changes colours and
 * label text when its state changes, and turns an arrow toward the target's screen position.
 */
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;

namespace UserInterface.Hud.Spectator
{
	public class TargetButton : ClipButton
	{
		public MovieClip icon;
		public MovieClip aura;
		public MovieClip arrow;
		public MovieClip background;
		
		// Read-only references to casper textbooks
		readonly TextBox _label;
		readonly TextBox _player;
		
		public TargetButton() : base(60)
		{
			aura.Stop();
			// The aura animation stops at its anim_end frame, so each press plays it once.
			aura.AddFrameScript( "anim_end", (movie) => movie.Stop() );
		
			ClipsContainer = icon;
		
			_label  = new TextBox( GetChildByName( "label"  ) as Textfield, new TextBox.Format() { Multiline = false, WidthAdjustment = TextBox.AdjustmentType.ContainText});
			_player = new TextBox( GetChildByName( "player" ) as Textfield, new TextBox.Format() { Multiline = false, WidthAdjustment = TextBox.AdjustmentType.ContainText});
			
			// Spans the background's width and runs from the icon's top edge to the background's
			// bottom, e.g. icon Y 0 and height 40 with background Y 10 and height 30 gives top -20
			// and height 60.
			HitRect =
				new Rectangle(
						background.X - background.Width/2,
						icon.Y - icon.Height/2,
						background.Width,
						background.Y + background.Height - icon.Y + icon.Height/2
				);
		}
		
		public void SetPlayerName( string value )
		{
			_player.Text = value;
		}
		
		public void SetLanguage()
		{
			// The label wording depends only on whether the state is selected.
			if( State == "selected" )
				_label.Text  = Strings.ActionPhase.TrackingTarget.GetLocalizedString();
			else
				_label.Text  = Strings.ActionPhase.TrackTarget.GetLocalizedString();
		}
		
		public override string State
		{
			set
			{
				base.State = value;
				
				switch(value)
				{
					case "normal":
						_player.Color = 0xFFFFFF;
						_label.Color = 0xFFFFFF;
						SetLanguage();
						break;
					case "pressed":
						aura.GotoAndPlay(0);
						break;
					case "disabled":
					case "selected":
						_player.Color = 0xFF0000;
						_label.Color = 0x00CC00;
						SetLanguage();
						break;
				}
			}
		}
		
		public void SetTargetCoordinates( Vector2? screenCoordinates )
		{
			// A null position means the button is selected, disabled and shows no arrow.
			bool newSelected = !screenCoordinates.HasValue;
			
			// Enabled, Selected and the arrow change only when the selected flag flips.
			if( Selected != newSelected)
			{
				Enabled = ! newSelected;
				Selected = newSelected;
				arrow.Visible = ! newSelected;
			}
			
			if( !newSelected )
			{
				Vector2 targetCoords = GlobalToLocal( screenCoordinates.Value );
				// The angle from straight up takes the sign of X, so a target at (50,-50) turns
				// the arrow +45 degrees and one at (-50,-50) turns it -45.
				Angle a =  targetCoords.AngleBetween( new Vector2(0,-100 )) * (float)(targetCoords.X>0?1:-1);
				arrow.RotationZ = a.Degrees;
			}
		}
	}
}
