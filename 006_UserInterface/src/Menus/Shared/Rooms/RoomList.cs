/*
 * A ScrollingList base for CustomizationList, RosterList, StatisticsAthleteList and TrainingList.
 * It declares selection, data source, control update, up and back events, and offers selecting and
 * unselecting athletes by index. Resize and the select and deselect hooks stay virtual for
 * subclasses. OnDataSourceChange receives both the new and the previous source.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Controls;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Input;
using SharedComponents.UserInterface.Control;
namespace UserInterface.Menus.Shared.Rooms
{
	public partial class RoomList : ScrollingList, IFastAccess
	{
		/// <summary>
		/// Custom add and remove accessors: += and -= run them with the handler as value, so
		/// handlers are kept only where these accessors store them. The same applies to every event
		/// below.
		/// </summary>
		public event SelectionChangeDelegate SelectionChanged
		{
			add
			{
			}
			remove
			{
			}
		}
		public event DataSourceChangeDelegate OnDataSourceChanged
		{
			add
			{
			}
			remove
			{
			}
		}
		public event ControlsUpdatedDelegate ControlsUpdated
		{
			add
			{
			}
			remove
			{
			}
		}
		public event UpPressedDelegate UpPressed
		{
			add
			{
			}
			remove
			{
			}
		}
		public event BackPressedDelegate BackPressed
		{
			add
			{
			}
			remove
			{
			}
		}
		public void SelectionChange(int index)
		{
		}
		public void DataSourceChange()
		{
		}
		public void UpdateControls(IInteractiveControl interactiveControl)
		{
		}
		public void PressUp(object obj)
		{
		}
		public void PressBack(object obj)
		{
		}
		private void SetMainBridge(MainBridgeComponent bridge)
		{
		}
		/// <summary>
		/// Write-only: the value can be assigned but not read back, so callers must track it
		/// themselves; the same holds for ShowEvolveArrow.
		/// </summary>
		public bool ShowStars
		{
			set
			{
			}
		}
		public bool ShowEvolveArrow
		{
			set
			{
			}
		}
		public void SelectAthleteAtIndex(int itemIndex, bool forceSelection, bool silentSelection)
		{
		}
		public void SelectAthleteAtIndex(int itemIndex, bool forceSelection)
		{
		}
		public void UnselectAthletes()
		{
		}
		/// <summary>
		/// Virtual so that subclasses can replace it; CustomizationList overrides it.
		/// </summary>
		public virtual void Resize(float width)
		{
		}
		protected override void OnDataSourceChange(IDataListSource dataSource, IDataListSource previousDataSource)
		{
		}
		protected override void SetItem(DisplayObject item, int index)
		{
		}
		/// <summary>
		/// Protected virtual hooks taking ListViewItemEventArgs; CustomizationList overrides both.
		/// </summary>
		protected virtual void OnItemDeselect(object sender, ListViewItemEventArgs e)
		{
		}
		protected virtual void OnItemSelect(object sender, ListViewItemEventArgs e)
		{
		}
		private void PressCard(object obj)
		{
		}
		private void UpdateControlList(object sender, MoveEventArgs e)
		{
		}
		private void MoveRight(object obj)
		{
		}
		private void MoveLeft(object obj)
		{
		}
		/// <summary>
		/// Explicit implementation: it is reachable only through an IFastAccess reference, not
		/// through a RoomList variable.
		/// </summary>
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
