/*
 * One athlete row whose look combines two flags: CurrentSelection for the highlighted row and
 * AlreadySelected for rows already picked. Each setter stores its flag and, when the element is
 * enabled, picks a state from both flags. The State override maps that state onto the selected and
 * border clips.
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

namespace UserInterface.Menus.Shared.Rooms
{
	public partial class AthleteListElementBase : GenericTab
	{
		public StatsStarsBase averageStars;
		public MovieClip		tierBackground;
		public MovieClip		position;
		public MovieClip athleteName;
		public MovieClip		orderNum;
		public MovieClip selected;
		public MovieClip border;
		public MovieClip attributes;
		protected int order;

		/// <summary>
		/// true always gives "selected"; false falls back to "active1" if the row is already
		/// picked, otherwise "normal". A disabled element stores the flag without changing its
		/// look.
		/// </summary>
		public virtual bool CurrentSelection {
			set {
				if(IsEnabled()) {
					if(value) {
						State = "selected";
					} else if(alreadySelected) {
						State = "active1";
					} else {
						State = "normal";
					}
				}
				currentSelection = value;
			}
		}

		public virtual bool AlreadySelected {
			set {
				if(IsEnabled()) {
					if(value) {
						State = "active1";
					} else if(currentSelection) {
						State = "selected";
					} else {
						State = "normal";
					}
				}
				alreadySelected = value;
			}
		}

		private bool alreadySelected;
		private bool currentSelection = false;

		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
		{
			{ new FastTokenKey("PerformAction", typeof(void)), 0 },
			{ new FastTokenKey("State"), 1 }
		};

		/// <summary>
		/// Triggers the element's tap handling through DoTouchTap with a TouchEventArgs built from
		/// 0.
		/// </summary>
		public override void PerformAction() {
			DoTouchTap(new TouchEventArgs(0));
		}

		/// <summary>
		/// Only "selected" shows the selected clip and only "active1" shows the border; any other
		/// value, such as "normal", hides both.
		/// </summary>
		public override string State {
			set {
				if(selected != null)
					selected.Visible = value.Equals("selected");
				if(border != null)
					border.Visible = value.Equals("active1");
			}
		}
	}
}
