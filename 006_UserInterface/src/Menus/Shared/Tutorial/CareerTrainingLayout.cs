/*
 * Fills the training tutorial page. SetData writes two captions into the text container, then
 * labels the available-points, add-points and max-stars hints; all four fields must first be
 * assigned by SetFastValue.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class CareerTrainingLayout : MovieClip, IFastAccess
	{
		public AvailablePoints availablePoints;
		public AddPoints addPoints;
		public MaxStars maxStars;
		public TrainingMenuTexts trainingMenuTexts;
		
		/// <summary>
		/// Captions come first here, so a missing trainingMenuTexts fails before any hint is
		/// touched.
		/// </summary>
		public void SetData()
		{
			trainingMenuTexts.AvailablePointsText.textField.SetText(Loc.GetText(0x7fa3dc98));
			trainingMenuTexts.AddPointsText.textField.SetText(Loc.GetText(0xc10de2c0));
			availablePoints.SetHint(Loc.GetText(0xc13b0bb0));
			addPoints.SetHint(Loc.GetText(0x6880cb0e));
			maxStars.SetHint(Loc.GetText(0x320ca31d));
		}
		
		/// <summary>
		/// The text container uses token 1025 here, the token the other layouts give a hint;
		/// wrongly typed values throw InvalidCastException.
		/// </summary>
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 1022: { availablePoints = (AvailablePoints) value; break; }
				case 1023: { addPoints = (AddPoints) value; break; }
				case 1024: { maxStars = (MaxStars) value; break; }
				case 1025: { trainingMenuTexts = (TrainingMenuTexts) value; break; }
				default: { base.SetFastValue(token, level, value); break; }
			}
		}
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int> { { new FastTokenKey(-1992290953, -1034063426), 1022 }, { new FastTokenKey(830515521, 1783661437), 1023 }, { new FastTokenKey(1015459696, -681254103), 1024 }, { new FastTokenKey(2049743822, 873154153), 1025 } };
	}
}
