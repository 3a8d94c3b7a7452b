/*
 * Holds the rare and epic rows, with EpicX keeping the epic row's initial X.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.ChestInfo
{
	public class ExtraStats : MovieClip, IFastAccess
	{
		public ExtraStatRare extraStatRare;
		public ExtraStatEpic extraStatEpic;
		public float EpicX;

		public ExtraStats()
		{
			EpicX = extraStatEpic.X;
		}
	}
}
