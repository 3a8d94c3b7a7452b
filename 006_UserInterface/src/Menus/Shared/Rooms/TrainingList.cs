/*
 * A RoomList that re-implements IFastAccess with its own SetFastValue.
 */
using Ixtarex.Aspects;
namespace UserInterface.Menus.Shared.Rooms
{
	public partial class TrainingList : RoomList, IFastAccess
	{
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
