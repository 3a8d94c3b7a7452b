/*
 * A fixed list of nine athlete element clips that turns taps into selections and raises selection,
 * bench, back and left-override events for subscribers. The constructor gathers the nine fields
 * into athleteListElements, which every indexed method uses, and hooks each element's TouchTap to
 * SelectElement(object). That handler ignores elements not marked as tapped and passes the
 * element's position to the virtual SelectElement(int), which makes the element run its own
 * action. Data reaches elements through the SetData overloads, while ResetSelections and
 * SwapSelections manage the two selected indices.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Casper.Display;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.HUD;
using UserInterface.Menus.Strategy;
using UserInterface.Menus.Customization;


namespace UserInterface.Menus.Shared.Rooms {
	public class AthleteListBase : MovieClip, IAthletesCollection {
		public AthleteListElementBase athlete1;
		public AthleteListElementBase athlete2;
		public AthleteListElementBase athlete3;
		public AthleteListElementBase athlete4;
		public AthleteListElementBase athlete5;
		public AthleteListElementBase athlete6;
		public AthleteListElementBase athlete7;
		public AthleteListElementBase athlete8;
		public AthleteListElementBase athlete9;
		/// <summary>
		/// Holds athlete1 to athlete9 in that order, so index 0 is athlete1 and index 8 is
		/// athlete9; every index in this class refers to this order.
		/// </summary>
		public List<AthleteListElementBase> athleteListElements;
		public bool multipleSelectionEnabled;
		/// <summary>
		/// ResetSelections stores -1 here and in selectedIndex2 when no athlete is chosen.
		/// </summary>
		public int selectedIndex1;  //index of the first selected athlete
		public int selectedIndex2;  //index of the second selected athlete
		private int lastSelectedIndex;

		public delegate void SelectionChangeDelegate(int index);//index of the list element
		public event SelectionChangeDelegate SelectionChanged;

		/// <summary>
		/// Clears the current-selection highlight on all nine elements, then raises
		/// SelectionChanged with the index; it does not highlight the new element, so a subscriber
		/// must set CurrentSelection on it.
		/// </summary>
		public void SelectionChange(int index) {
			athlete1.CurrentSelection = false;
			athlete2.CurrentSelection = false;
			athlete3.CurrentSelection = false;
			athlete4.CurrentSelection = false;
			athlete5.CurrentSelection = false;
			athlete6.CurrentSelection = false;
			athlete7.CurrentSelection = false;
			athlete8.CurrentSelection = false;
			athlete9.CurrentSelection = false;

			if(SelectionChanged != null)
				SelectionChanged(index);
		}


		public delegate void MultipleSelectionChangeDelegate(int index1, int index2); //index of the list element
		public event MultipleSelectionChangeDelegate MultipleSelectionChanged;

		/// <summary>
		/// Passes both indices to subscribers unchanged; nothing here checks them or updates
		/// selectedIndex1 and selectedIndex2.
		/// </summary>
		public void MultipleSelectionChange(int index1, int index2) {
			if(MultipleSelectionChanged != null)
				MultipleSelectionChanged(index1, index2);
		}

		public delegate void BenchSelectionChangeDelegate(int index);
		public event BenchSelectionChangeDelegate BenchSelectionChanged;

		public void BenchSelectionChange(int index) {
			if(BenchSelectionChanged != null) {
				BenchSelectionChanged(index);
			}
		}

		public delegate void BackPressedDelegate(object obj);
		public event BackPressedDelegate BackPressed;

		/// <summary>
		/// Raises BackPressed with the given object; like the other raise methods here, it does
		/// nothing when no handler is attached.
		/// </summary>
		public void PressBack(object obj) {
			if(BackPressed != null)
				BackPressed(obj);
		}
		
		public delegate void LeftOverridePressedDelegate(object obj);
		public event LeftOverridePressedDelegate leftOverridePressed;
		
		public void PressLeftOverride(object obj)
		{
			if(leftOverridePressed != null)
			{
				leftOverridePressed(obj);
			}
		}

		/// <summary>
		/// Each key is a member name with its return and parameter types, mapped to an integer.
		/// ResetSelections appears twice, once with no parameters and once with two ints, matching
		/// the optional-parameter method below.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
		{
			{ new FastTokenKey("Dispose", typeof(void)), 0 },
			{ new FastTokenKey("PressBack", typeof(void), typeof(object) ), 1 },
			{ new FastTokenKey("SetData", typeof(void), typeof(System.Collections.Generic.List<UserInterface.AthleteListElementData>) ), 2 },
			{ new FastTokenKey("ResetSelections", typeof(void)), 3 },
			{ new FastTokenKey("ResetSelections", typeof(void), typeof(System.Int32), typeof(System.Int32) ), 4 },
			{ new FastTokenKey("SwapSelections", typeof(void)), 5 },
			{ new FastTokenKey("SelectElement", typeof(void), typeof(System.Int32) ), 6 }
		};

		public override void Dispose() {
			base.Dispose();
		}

		/// <summary>
		/// Fills elements in list order: with 5 entries, elements 0 to 4 get data and are shown
		/// while 5 to 8 are hidden; entries past the ninth are ignored, and hidden elements keep
		/// their earlier data.
		/// </summary>
		public void SetDataOrdered(List<AthleteListElementData> data) {
			int i = 0;
			int count = data.Count;

			// i is captured by the lambda and advanced once per element, so it runs from 0 to 8
			// alongside the list.
			athleteListElements.ForEach((AthleteListElementBase element) => {
				if (i < count) {
					element.SetData(data[i]);
					element.Visible = true;
				} else {
					element.Visible = false;
				}
				i++;
			});
		}

		/// <summary>
		/// Gives each element a field position and its own index rather than an athlete entry;
		/// fieldPosition starts at the Count value so the first element triggers a lookup.
		/// </summary>
		public void SetData(List<AthleteListElementData> data) {
			DB.FieldPositions fieldPosition = DB.FieldPositions.Count;
			int index = 0;

			athleteListElements.ForEach((AthleteListElementBase element) => {
				if(fieldPosition == DB.FieldPositions.Count) {
					// The filter is built from the single bit at Count's numeric position, and for
					// the first element only the Pitcher flag is cleared from it.
					DB.Unlockable.PositionFilters filter = (DB.Unlockable.PositionFilters)(1 << (int)DB.FieldPositions.Count);

					if(index == 0)
						filter &= ~DB.Unlockable.PositionFilters.Pitcher;

					// The list is copied to an array on each lookup. If the first lookup returns
					// P, the next elements get P+1, P+2 and so on, and a new lookup (with Pitcher
					// no longer cleared) happens only when the running value reaches Count again.
					fieldPosition = AthleteInfo.GetDefaultPositionFromList(data.ToArray(), filter);
				}

				element.SetData(fieldPosition, index);

				fieldPosition = (DB.FieldPositions)((int)fieldPosition + 1);
				index++;
			});
		}

		/// <summary>
		/// Replaces one element's data; the index must be 0 to 8, or the List indexer throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void SetData(int index, AthleteListElementData data) {
			athleteListElements[index].SetData(data);
		}

		/// <summary>
		/// -1 means no selection for either index. Every AlreadySelected flag is cleared before the
		/// chosen ones are set, so a call with no arguments leaves all elements unmarked, and
		/// passing the same index twice marks one element.
		/// </summary>
		public void ResetSelections(int index1 = -1, int index2 = -1) {
			selectedIndex1 = index1;
			selectedIndex2 = index2;

			athleteListElements.ForEach(element => element.AlreadySelected = false);

			if(selectedIndex1 > -1)
				athleteListElements[selectedIndex1].AlreadySelected = true;

			if(selectedIndex2 > -1)
				athleteListElements[selectedIndex2].AlreadySelected = true;
		}

		/// <summary>
		/// Swaps only the stored indices; the AlreadySelected marks stay unchanged, since both
		/// indices are marked the same way.
		/// </summary>
		public void SwapSelections() {
			int temp = selectedIndex1;
			selectedIndex1 = selectedIndex2;
			selectedIndex2 = temp;
		}

		/// <summary>
		/// The list takes whatever the nine fields reference at this point, and AddListeners
		/// subscribes through the same fields, giving each element one SelectElement handler.
		/// </summary>
		public AthleteListBase() {		//Default constructor
			athleteListElements = new List<AthleteListElementBase> {
				athlete1, athlete2, athlete3, athlete4, athlete5, athlete6 , athlete7, athlete8, athlete9
			};

			AddListeners();
		}

		private void AddListeners() {
			athlete1.TouchTap += SelectElement;
			athlete2.TouchTap += SelectElement;
			athlete3.TouchTap += SelectElement;
			athlete4.TouchTap += SelectElement;
			athlete5.TouchTap += SelectElement;
			athlete6.TouchTap += SelectElement;
			athlete7.TouchTap += SelectElement;
			athlete8.TouchTap += SelectElement;
			athlete9.TouchTap += SelectElement;
		}

		private void RemoveListeners() {
			athlete1.TouchTap -= SelectElement;
			athlete2.TouchTap -= SelectElement;
			athlete3.TouchTap -= SelectElement;
			athlete4.TouchTap -= SelectElement;
			athlete5.TouchTap -= SelectElement;
			athlete6.TouchTap -= SelectElement;
			athlete7.TouchTap -= SelectElement;
			athlete8.TouchTap -= SelectElement;
			athlete9.TouchTap -= SelectElement;
		}

		/// <summary>
		/// Virtual so subclasses can change what selecting does; here it calls PerformAction on the
		/// element at that index, which AthleteListElementBase implements as a touch tap.
		/// </summary>
		public virtual void SelectElement(int index) {
			athleteListElements[index].PerformAction();
		}

		private void SelectElement(object obj) {
			// Taps from elements that do not report IsTapped are dropped; the sender is expected
			// to be one of the nine elements, and its list position becomes the index.
			if((obj as AthleteListElementBase).IsTapped == false)
				return;

			SelectElement(athleteListElements.IndexOf(obj as AthleteListElementBase));
		}
		
		private void AthleteList_TouchTap(object sender, Ixtarex.Engine.UI.Flash.Display.TouchEventArgs touchEvent)
		{
			PressBack(sender);
		}
	}
}
