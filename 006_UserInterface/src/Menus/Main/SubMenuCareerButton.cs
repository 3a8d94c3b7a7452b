/*
 * Audio menu button with icon and mainMenuButton clips tagged as fast tokens and ExtractFields
 * called in its constructor. Callers set the label by localisation id and the icon frame by label,
 * and each call does nothing when its target is null.
 */
using System.Collections.Generic;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Main
{
	public partial class SubMenuCareerButton : GenericAudioButton, IFastAccess
	{
		[FastToken("icon", typeof(MovieClip))]
		public MovieClip icon;

		[FastToken("mainMenuButton", typeof(MovieClip))]
		public MovieClip mainMenuButton;

		public bool ShowNewMarker;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		public SubMenuCareerButton()
		{
			this.ExtractFields();
		}

		public void SetText(LocId locId)
		{
			if (this.btnLabel != null)
			{
				this.btnLabel.SetLabelId(locId);
			}
		}

		public void SetIcon(string iconLabel)
		{
			if (this.icon != null)
			{
				this.icon.GotoAndStop(iconLabel);
			}
		}

		public override string State
		{
			set
			{
				base.State = value;
			}
		}

		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			if (SubMenuCareerButton.__FastAccessMap.ContainsKey(new FastTokenKey(token, level)))
			{
				SubMenuCareerButton.__FastAccessMap[new FastTokenKey(token, level)] = (int)value;
			}
		}
	}
}
