/*
 * Epic variant of the extra-stat row, adding nothing to ExtraStat.
 */
using Ixtarex.Aspects;

namespace UserInterface.Menus.ChestInfo
{
	public class ExtraStatEpic : ExtraStat, IFastAccess
	{
	}
}
