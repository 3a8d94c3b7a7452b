/*
 * Drives the weapon pickup panel: Start fills in the weapon name and three star ratings, then arms
 * a timer that marks the pickup as collected by showing a tick. Cancel ends a run: a collected
 * panel keeps its tick, waits, fades out and hides, and an uncollected one hides at once. Start
 * and Cancel both kill this clip's tweens and timers first, so callbacks from an earlier run
 * cannot fire on a later one.
 */
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Hud.Player
{
	public class WeaponStatsBox : MovieClip
	{
		public MovieClip tick;
		public MovieClip damageStars;
		public MovieClip rangeStars;
		public MovieClip fireRateStars;
		
		// Read-only references to casper textbooks
		readonly TextBox _damage;
		readonly TextBox _range;
		readonly TextBox _fireRate;
		readonly LocalizedTextBox _weaponName;

		bool collected;
		
		public WeaponStatsBox()
		{
			// The panel stays hidden and ignores the mouse until Start shows it.
			Visible        = false;
			MouseEnabled   = false;
			MouseChildren  = false;
			
			_damage     = new LocalizedTextBox(GetChildByName( "damage"     ) as Textfield, null);
			_range      = new LocalizedTextBox(GetChildByName( "range"      ) as Textfield, null);
			_fireRate   = new LocalizedTextBox(GetChildByName( "fireRate"   ) as Textfield, null);
			_weaponName = new LocalizedTextBox(GetChildByName( "weaponName" ) as Textfield, new TextBox.Format() { WidthAdjustment = TextBox.AdjustmentType.ContainText, Align = TextFormatAlign.Right});

			Stop();
		}
		
		public void SetLanguage()
		{
			_damage.Text    = Strings.ActionPhase.StatDamage.GetLocalizedString();
			_range.Text     = Strings.ActionPhase.StatRange.GetLocalizedString();
			_fireRate.Text  = Strings.ActionPhase.StatFireRate.GetLocalizedString();
		}
		
		public void Start( uint duration, string iconId, string stringId, int damageRating, int rangeRating, int fireRateRating )
		{
			// Alpha goes back to 1 because a fade from an earlier Cancel may have left it at 0.
			Visible = false;
			collected = false;
			Alpha = 1;
			
			Tween.KillTweensOf(this);
			ProgressTimer.KillTimersOf(this);
			
			// For the six ids listed here the panel stays hidden and no timer is armed.
			if( iconId != "Chest" 
			 && iconId != "StealthCloak" 
			 && iconId != "Jetboots"
			 && iconId != "HealthPack"
			 && iconId != "Teleporter"
			 && iconId != "Shield" )
			{
				// With a null stringId the name from the previous run stays on screen.
				if( stringId != null )
				{
					_weaponName.Text = new LocId(stringId).GetLocalizedString();
				}
				
				tick.Visible    = false;
				Visible         = true;
				
				// Each star clip stops at the frame whose number is the rating.
				damageStars.GotoAndStop( damageRating );
				rangeStars.GotoAndStop( rangeRating );
				fireRateStars.GotoAndStop( fireRateRating );
				
				// When duration runs out, ShowTick sets collected, which decides how Cancel ends
				// the panel.
				ProgressTimer.Start( duration, ShowTick, null, this, null );
			}
		}
		
		public void Cancel()
		{
			Tween.KillTweensOf(this);
			ProgressTimer.KillTimersOf(this);
			
			if( collected )
			{
				tick.Visible = true;
				// Fades to alpha 0 over 1000 after a 1000 delay, then HidePanel hides the panel.
				Tween.To( this, 1000, new Tween.Args() { Delay = 1000, Alpha = 0, OnComplete = HidePanel }, this );
			}
			else
			{
				Visible   = false;
			}
		}
		
		void ShowTick(ProgressTimer timer, object param)
		{
			collected = true;
			tick.Visible = true;
		}

		void HidePanel(Tween tween, object param)
		{
			Visible = false;
		}
	}
}
