using DB;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.HUD.Stats;

namespace UserInterface.HUD.Batting
{
	public partial class BattingAthleteStats : MovieClip
	{
		protected const float IconToTextOffset = 30;
		public BattingAthleteStatsContainer container;
		public HUDPerkIcon perkIcon = null;

		private bool _isPerkAvailable = false;
		private bool _currentUserPitcher = false;
		private bool _perkDescriptionOpened = false;

		public bool isPerkAvailable
		{
			set => _isPerkAvailable = perkIcon.Visible = value;
		}

		public bool IsPitcherStats
		{
			set
			{
				_currentUserPitcher = value;
				container.batterIcon.Visible = !value;
				container.pitcherIcon.Visible = value;
			}
		}

		public Athlete.ID CurrentAthlete
		{
			get; private set;
		}

		private PerkTypes perkType;

		private bool bg;

		private string m_perkDescription;

		protected bool _left;

		public BattingAthleteStats()
		{
            HideCard();

			perkIcon.TouchTap += perkIcon_TouchTap;
		}

		public void Show()
		{
#if UNITY_ANDROID || UNITY_IOS
			var hud = (World.Instance.UI as UICanvas)?.HUD;
			hud?.gameModeController?.ShowPerk(perkType);
#else
			ShowCard();
#endif
		}

		private void ShowDescription(object something)
		{
			global::Ixtarex.Engine.Debug.Log("### ShowDescription " + m_perkDescription);
		}

		private void perkIcon_TouchTap(object sender, Ixtarex.Engine.UI.Flash.Display.TouchEventArgs touchEvent)
		{
			if (_isPerkAvailable)
			{
				if (_perkDescriptionOpened == false)
				{
					Show();
				}
				_perkDescriptionOpened = !_perkDescriptionOpened;
			}
		}

		public virtual void SetData(object obj, bool currentUserPitcher, GameMode gameMode, Club.ID club = (Club.ID)(-1))
		{
			AthleteCardDetailsData data = (AthleteCardDetailsData)obj;
			isPerkAvailable = false;
			IsPitcherStats = currentUserPitcher;
			perkType = PerkTypes.ANY;

			CurrentAthlete = data.AthleteData.AthleteID;
			container.IsVisible = true;

			container.SetData(data, _currentUserPitcher, gameMode, club);
		}

		protected virtual void SetIconPositions()
		{
		}

		public void UpdatePerkState(bool Active)
		{
		}
	}
}
