/*
 * Shows one player's match result (finish position with its ordinal suffix, total players, kills
 * and name) and animates it in and out. SetData stores the numbers and calls SetLanguage, which
 * rebuilds every localized string from the stored fields, so SetLanguage can be called again on
 * its own when the language changes. The constructor records each child's designed Y; Show and
 * Hide offset the clips from those positions and tween them back or away.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using SharedComponents.Localization;

namespace UserInterface.Menus.Results
{
	[FastAccess]
	public class Score : MovieClip
	{
		private const uint AnimationDelay = 100;

		public FinishPosition finishPosition;
		public PositionSuffix positionSuffix;
		public TotalPlayers totalPlayers;
		public KillsCount killsCount;
		public PlayerNameResult playerNameResult;

		private readonly Dictionary<DisplayObject, float> _verticalPosition = new Dictionary<DisplayObject, float>();
		
		public Score()
		{
			// Relies on the child clips already being assigned when this body runs; the saved Y
			// values are the resting positions that the tweens return to.
			_verticalPosition[killsCount] = killsCount.Y;
			_verticalPosition[playerNameResult] = playerNameResult.Y;
			_verticalPosition[totalPlayers] = totalPlayers.Y;
			_verticalPosition[positionSuffix] = positionSuffix.Y;
			_verticalPosition[finishPosition] = finishPosition.Y;
		}

		private int _position;
		private int _players;
		private int _kills;
		
		public void SetData(BridgeTypes.MatchResult result, int position, int players, bool isCurrentPlayer)
		{
			this._position = position;
			this._players = players;
			this._kills = result.kills;

			playerNameResult.Text = result.name;
			
			SetLanguage();
		}

		public void SetLanguage()
		{
			finishPosition.Text = _position.ToString();
			totalPlayers.Text = Strings.ActionPhase.FromTotal.GetLocalizedString(_players);
			SetOrdinalIndicator(_position);
			// Exactly one kill uses the singular string; every other count, including 0, uses the
			// plural string with the number.
			killsCount.Text = _kills == 1 ? Strings.ActionPhase.KillsSingular.GetLocalizedString() : Strings.ActionPhase.KillsMultiple.GetLocalizedString(_kills);
            
			// With finishPosition text 40 wide and totalPlayers text 100 wide, centerPos is -30,
			// and all three clips share that X.
			var centerPos = (finishPosition.TextWidth - totalPlayers.TextWidth) / 2f;
			totalPlayers.X = centerPos;
			finishPosition.X = centerPos;
			positionSuffix.X = centerPos;
		}

		public void Show()
		{
			this.Visible = true;

			// Each clip starts invisible: the position clips at double scale and totalPlayers 30
			// to the right, so the tweens fade them in while shrinking or sliding them into place.
			this.finishPosition.Y = this._verticalPosition[finishPosition];
			this.finishPosition.Alpha = 0;
			this.finishPosition.ScaleY = this.finishPosition.ScaleX = 2;

			this.positionSuffix.Y = this._verticalPosition[positionSuffix];
			this.positionSuffix.Alpha = 0;
			this.positionSuffix.ScaleY = this.positionSuffix.ScaleX = 2;

			this.totalPlayers.Y = this._verticalPosition[totalPlayers];
			this.totalPlayers.Alpha = 0;
			this.totalPlayers.X = this.finishPosition.X + 30f;

			this.killsCount.Y = this._verticalPosition[killsCount];
			this.killsCount.Alpha = 0;
			this.killsCount.Y = this._verticalPosition[killsCount] + 50f;

			this.playerNameResult.Alpha = 0;
			this.playerNameResult.Y = this._verticalPosition[playerNameResult] + 50f;

			// Delays rise in steps of 100, from 0 up to 400, so the elements appear one after
			// another.
			Tween.To(this.finishPosition, 500, new Tween.Args {Delay = 0, Alpha = 1, ScaleX = 1, ScaleY = 1});
			Tween.To(this.positionSuffix, 500, new Tween.Args {Delay = AnimationDelay, Alpha = 1, ScaleX = 1, ScaleY = 1});
			Tween.To(this.totalPlayers, 500, new Tween.Args {Delay = 200, Alpha = 1, X = this.finishPosition.X});
			Tween.To(this.killsCount, 500, new Tween.Args {Delay = 300, Alpha = 1, Y = this._verticalPosition[killsCount]});

			// The name tween runs only while the name is visible, so a hidden name never fades in.
			if (playerNameResult.Visible)
				Tween.To(this.playerNameResult, 500, new Tween.Args {Delay = 400, Alpha = 1, Y = this._verticalPosition[playerNameResult]});
		}

		/// <summary>
		/// The animated path fades the position clips down 30 and the kills and name up 30 but
		/// leaves Visible unchanged; only the non-animated path hides the clip.
		/// </summary>
		public void Hide(bool animated = true)
		{
			if (animated)
			{
				Tween.To(this.finishPosition, 500, new Tween.Args {Alpha = 0, Y = this._verticalPosition[finishPosition] + 30});
				Tween.To(this.positionSuffix, 500, new Tween.Args {Alpha = 0, Y = this._verticalPosition[positionSuffix] + 30});
				Tween.To(this.totalPlayers, 500, new Tween.Args {Alpha = 0, Y = this._verticalPosition[totalPlayers] + 30});
				Tween.To(this.killsCount, 500, new Tween.Args {Alpha = 0, Y = this._verticalPosition[killsCount] - 30});
			    
				if (playerNameResult.Visible)
					Tween.To(this.playerNameResult, 500, new Tween.Args {Alpha = 0, Y = this._verticalPosition[playerNameResult] - 30});
			}
			else
			{
				this.Visible = false;
			}
		}

		private void SetOrdinalIndicator(int position)
		{
			// Positions 11 to 19 take the default suffix (13 gets it, not the third one);
			// otherwise the last digit chooses, so 21 gets the first, 23 the third and 4 the
			// default.
			if (position > 10 && position < 20)
			{
				positionSuffix.Text = Strings.ActionPhase.OrdinalDefault.GetLocalizedString();
			}
			else
			{
				positionSuffix.Text = position % 10 == 1 ? Strings.ActionPhase.OrdinalFirst.GetLocalizedString()
					: position % 10 == 2 ? Strings.ActionPhase.OrdinalSecond.GetLocalizedString()
					: position % 10 == 3 ? Strings.ActionPhase.OrdinalThird.GetLocalizedString()
					: Strings.ActionPhase.OrdinalDefault.GetLocalizedString();
			}
		}
	}
}
