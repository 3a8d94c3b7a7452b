/*
 * A DisplayList of TipsPanel items that takes Tip records through SetItems. It declares four
 * events, for a tip press, a tip selection, back and up, and each event has its own delegate type
 * nested in TipsList. Every handler-style method takes one object argument.
 */
using DB;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Events;
using System.Collections.Generic;
using UserInterface.Menus.Shared.Goals;
namespace UserInterface.Menus.Options
{
	public partial class TipsList : DisplayList<TipsPanel>, IFastAccess
	{
		public void PressTip(object obj)
		{
		}
		/// <summary>
		/// The event has its own add and remove accessors, so += or -= runs the matching accessor
		/// with the handler as value. The same holds for the other three events.
		/// </summary>
		public event TipsList.TipPressedDelegate TipPressed
		{
			add
			{
			}
			remove
			{
			}
		}
		public void SelectTip(object obj)
		{
		}
		public event TipsList.TipSelectedDelegate TipSelected
		{
			add
			{
			}
			remove
			{
			}
		}
		public void PressBack(object obj)
		{
		}
		public event TipsList.BackPressedDelegate BackPressed
		{
			add
			{
			}
			remove
			{
			}
		}
		public void PressUp(object obj)
		{
		}
		public event TipsList.UpPressedDelegate UpPressed
		{
			add
			{
			}
			remove
			{
			}
		}
		public void SetItems(List<Tip> data)
		{
		}
		public void RemoveItems()
		{
		}
		private void PressSelect(object obj)
		{
		}
		private void CheckUp(object obj)
		{
		}
		private void CheckDown(object obj)
		{
		}
		private void ScrollToTip(object obj)
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
