/*
 * A RoomList that also implements IAthletesCollection. It adds selecting one element by athlete
 * index, with a silent flag, and unselecting it.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Controls;
namespace UserInterface.Menus.Shared.Rooms
{
	public class RosterList : RoomList, IAthletesCollection, IFastAccess
	{
		public void UnselectElement()
		{
		}
		public void SelectElement(int athleteIndex, bool silent)
		{
		}
		private void RoomList_ItemTap(object sender, ListViewItemEventArgs e)
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
