/*
 * Fills a nine-inning scoreboard with away and home runs per inning, sets team avatars, and labels
 * the run, hit and error total cells. SetLabels builds the ordered list of the nine inning cells
 * and numbers them from 1, and SetData writes scores through that list. The list therefore has to
 * exist before SetData runs, or indexing it fails.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Scores
{
	public class InningsScoreboard : MovieClip
	{
		public MovieClip awayAvatar;
		public MovieClip homeAvatar;
		
		public InningsScoreboardInning inning1;
		public InningsScoreboardInning inning2;
		public InningsScoreboardInning inning3;
		public InningsScoreboardInning inning4;
		public InningsScoreboardInning inning5;
		public InningsScoreboardInning inning6;
		public InningsScoreboardInning inning7;
		public InningsScoreboardInning inning8;
		public InningsScoreboardInning inning9;

		public InningsScoreboardStats totalRuns;
		public InningsScoreboardStats totalHits;
		public InningsScoreboardStats totalErrors;

		public MovieClip awayBackground;
		public MovieClip homeBackground;

		public float CurrentWidth;
		const int maxInnings = 9;
		private List<InningsScoreboardInning> inningScores;

		private InningsScoreboardElementBase lastInningVisible;

		/// <summary>
		/// The same string is given as both the external image path and the image name of the
		/// chosen avatar clip.
		/// </summary>
		public void SetAvatar(bool isHomeAvatar, string avatarPath)
		{
			var avatarMc = isHomeAvatar ? homeAvatar : awayAvatar;
			avatarMc.externalImagePath = avatarPath;
			avatarMc.externalImageName = avatarPath;
		}

		public void SetData(InningsScoreboardData scoreboardData)
		{
			int i = 0;
			// Scores are written in order, the first entry to inning 1. With fewer than nine
			// entries the later innings keep their old text; a tenth entry goes past the list and
			// throws ArgumentOutOfRangeException.
			scoreboardData.inningScores.ForEach((HomeAndAwayTeamValues score) =>
			{
				var inning = inningScores[i];
				inning.awayScore.text = score.awayValue.ToString();
				inning.homeScore.text = score.homeValue.ToString();
				i++;
			});
		}
		public void SetFixedData(object obj)
		{
		}

		void SetLabels()
		{
			// The list order fixes which score entry lands in which inning cell.
			inningScores = new List<InningsScoreboardInning>()
			{
				inning1, inning2, inning3, inning4, inning5, inning6, inning7, inning8, inning9
			};

			int i = 0;
			inningScores.ForEach((InningsScoreboardInning inning) =>
			{
				// The counter is incremented before use, so the cells are labelled 1 to 9 rather
				// than 0 to 8.
				i++;
				inning.SetLabel(i);
			});
			// Total cells use the LocId overload, so their labels come from localization instead
			// of numbers.
			totalRuns.SetLabel((LocId) 3029);
			totalHits.SetLabel((LocId) 3032);
			totalErrors.SetLabel((LocId) 3033);
		}
	}

	/// <summary>
	/// Shared cell holding a label field and away and home score fields; the two SetLabel overloads
	/// write either a plain number or a localized string into the label.
	/// </summary>
	public class InningsScoreboardElementBase : MovieClip
	{
		public Textfield inningId;
		public Textfield awayScore;
		public Textfield homeScore;
		
		public void SetLabel(int inningNumber)
		{
			inningId.text = inningNumber.ToString();
		}

		public void SetLabel(LocId statLocId)
		{
			inningId.text = Localization.Get(statLocId);
		}
	}

	public class InningsScoreboardInning : InningsScoreboardElementBase
	{
		
	}

	public class InningsScoreboardStats : InningsScoreboardElementBase
	{
		
	}
}
