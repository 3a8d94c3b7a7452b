/*
 * Writes localized text into a title field and a description field, each from its own localization
 * id.
 */
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Localization;
using UnityEngine;
using UserInterface.Menus.Shared;

namespace UserInterface.Menus.Career
{
	public partial class CareerInfoText : MovieClip, IFastAccess
	{
		public Textfield title;
		public Textfield description;
		/// <summary>
		/// Each id is handled on its own, so one field can show text while the other is cleared.
		/// LocId.NONE sets the field to null, replacing whatever an earlier call wrote.
		/// </summary>
		public void SetText(LocId titleLocId, LocId descLocId)
		{
			if (titleLocId != LocId.NONE)
			{
				title.htmlText = LocManager.GetText(titleLocId);
			}
			else
			{
				title.htmlText = null;
			}
			if (descLocId != LocId.NONE)
			{
				description.htmlText = LocManager.GetText(descLocId);
			}
			else
			{
				description.htmlText = null;
			}
		}
	}
}
