/*
 * Lays out one row of the match results table. SetData resets the row, styles it by finishing
 * place when it is the player's own row, and stores kills, place and player count. SetLanguage
 * then renders the localized kills text and, through RankBox, the place and total-players pair.
 * RankBox puts the place number directly left of the total text. Width and Height follow the
 * scaled background clip and ignore assignments.
 */
namespace UserInterface.Menus.Results
{
    using Ixtarex.Casper.Animation;
    using Ixtarex.Engine.UI.Flash.Text;
    using SharedComponents.Localization;
    using Ixtarex.Aspects;
    using Ixtarex.Engine.UI.Flash.Display;

    [FastAccess]
    public class Rank : MovieClip
    {
		public MovieClip background;
		public MovieClip avatar;
		public RankBox rank;
		public PlayerNameBox playerName;
		public KillsBox kills;

		private int _kills;
		private int _position;
		private int _players;
		

		public Rank()
		{
			Stop();

            // Stopping at this frame makes the animation started from "anim_start" play once and
            // hold, instead of running on.
            AddFrameScript("anim_end", movie =>
            {
                movie.Stop();
            });
		}

		public void SetData(BridgeTypes.MatchResult matchResult, int players, bool selected)
		{
			// Returning to the start frame first means a reused row never shows the end state of
			// an earlier animation.
			GotoAndStop("anim_start");

			// Only the selected row gets tiered styling. For example, place 1 gets "top", place 7
			// gets "middle" and place 11 gets "end". Places of 10 or below, including zero or
			// negative values, fall into "middle".
			if (selected)
			{
				if (matchResult.rank == 1)
				{
					background.GotoAndStop("top");
					kills.Color = 0xFFE50C;
					rank.TotalPlayers.Color = 0XD9C66D;
				}
				else if (matchResult.rank <= 10)
				{
					background.GotoAndStop("middle");
					kills.Color = 0xD843FD;
					rank.TotalPlayers.Color = 0XB280C7;
				}
				else
				{
					background.GotoAndStop("end");
					kills.Color = 0x43FDCB;
					rank.TotalPlayers.Color = 0X80C7B7;
				}
			}
			else
			{
				background.GotoAndStop("regular");
			}
			
			playerName.Text = matchResult.name;
			_kills = matchResult.kills;
			_position = matchResult.rank;
			_players = players;
			// The avatar frame is chosen by the result's icon name, but the clip is hidden right
			// after.
			avatar.GotoAndStop(matchResult.icon);
			avatar.Visible = false;
			// The texts are built here from the stored fields, so SetLanguage can rebuild them
			// later without the match result.
			SetLanguage();
		}
		
		#region POLYMORPHISM

		/// <summary>
		/// Layout measures the row by its background only. The empty setter makes width assignments
		/// have no effect.
		/// </summary>
		public override float Width
		{
			get
			{
				return background.Width * ScaleX;
			}
			set{}
		}

		public override float Height
		{
			get
			{
				return background.Height * ScaleY;
			}
			set{}
		}
		#endregion

		#region LANGUAGE
        public void SetLanguage()
        {
            // Exactly one kill takes the singular string. Every other count, zero included, takes
            // the plural string with the count passed in.
            kills.Text = _kills == 1 ? LocalizationExtension.GetLocalizedString(Strings.ActionPhase.KillsSingular) : LocalizationExtension.GetLocalizedString(Strings.ActionPhase.KillsMultiple, _kills);
            rank.SetValues(_position, _players);
        }
		#endregion
	}
    [FastAccess]
    public class RankBox : MovieClip
    {
        public Textfield finishPosition;
        public Textfield totalPlayers;

        /// <summary>
        /// This box is public so Rank can recolor the total text. The Color property below recolors
        /// only the place number.
        /// </summary>
        public readonly Ixtarex.Casper.Text.TextBox TotalPlayers;
        private readonly Ixtarex.Casper.Text.TextBox _finishPosition;
        

        public RankBox()
        {
            // Fitting the place box to its text makes TextWidth the real text width that SetValues
            // needs.
            _finishPosition = new Ixtarex.Casper.Text.TextBox(finishPosition, new Ixtarex.Casper.Text.TextBox.Format()
            {
                WidthAdjustment = Ixtarex.Casper.Text.TextBox.AdjustmentType.FitToText,
                LetterSpacing = -2
            });
            TotalPlayers = new Ixtarex.Casper.Text.TextBox(totalPlayers, new Ixtarex.Casper.Text.TextBox.Format()
            {
                Align = TextFormatAlign.LEFT,
                LetterSpacing = -2
            });
        }

        public uint Color
        {
            get
            {
                return _finishPosition.Color;
            }
            set
            {
                _finishPosition.Color = value;
            }
        }

        public void SetValues(int position, int players)
        {
            _finishPosition.Text = position.ToString();
            TotalPlayers.Text = LocalizationExtension.GetLocalizedString(Strings.ActionPhase.FromTotal, players);
            // The place number ends where the total text starts. For example, if TotalPlayers.X is
            // 100 and the text width is 24, the place box goes to 76.
            _finishPosition.X = TotalPlayers.X - _finishPosition.TextWidth;
        }
    }

    [FastAccess]
    public class KillsBox : Ixtarex.Casper.Text.TextBox
    {
        public KillsBox() : base(null)
        {
        }
    }

    [FastAccess]
    public class PlayerNameBox : Ixtarex.Casper.Text.TextBox
    {
        public PlayerNameBox() : base(new Ixtarex.Casper.Text.TextBox.Format()
        {
            WidthAdjustment = Ixtarex.Casper.Text.TextBox.AdjustmentType.FitToText
        })
        {
        }
    }
}
