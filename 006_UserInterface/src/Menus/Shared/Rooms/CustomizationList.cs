/*
 * A RoomList that overrides resizing, item binding and the select and deselect hooks. It adds
 * selection by AthleteCustomizationElement.ID or ClubsUniform.ID, and each selection method has an
 * overload without the silentSelection flag.
 */
using DB;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Controls;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
namespace UserInterface.Menus.Shared.Rooms
{
	public class CustomizationList : RoomList, IFastAccess
	{
		public override void Resize(float width)
		{
		}
		public void SelectCustomization(AthleteCustomizationElement.ID customizationElementId, bool forceSelection, bool silentSelection)
		{
		}
		public void SelectCustomization(AthleteCustomizationElement.ID customizationElementId, bool forceSelection)
		{
		}
		public void SelectUniform(ClubsUniform.ID uniformId, bool forceSelection, bool silentSelection)
		{
		}
		public void SelectUniform(ClubsUniform.ID uniformId, bool forceSelection)
		{
		}
		protected override void SetItem(DisplayObject item, int index)
		{
		}
		protected override void OnItemDeselect(object sender, ListViewItemEventArgs e)
		{
		}
		/// <summary>
		/// Overrides RoomList's virtual hook, so any call to OnItemSelect on a CustomizationList,
		/// including one from RoomList, runs this version; OnItemDeselect behaves the same.
		/// </summary>
		protected override void OnItemSelect(object sender, ListViewItemEventArgs e)
		{
		}
		/// <summary>
		/// These private PressCard, MoveRight and MoveLeft methods are separate from RoomList's
		/// private methods of the same names. A subclass can neither see nor override private base
		/// members.
		/// </summary>
		private void PressCard(object obj)
		{
		}
		private void MoveRight(object obj)
		{
		}
		private void MoveLeft(object obj)
		{
		}
		private void CustomizationList_ItemTap(object sender, ListViewItemEventArgs e)
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
