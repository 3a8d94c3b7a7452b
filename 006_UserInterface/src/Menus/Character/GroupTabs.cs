/*
 * Shows four filter tabs (All, Rarity, Owned, Favourites) with an animated underline under the
 * selected one. The first tab is selected when the control is built. Show and Hide attach and
 * detach the tap handlers, and a tap moves the selection and the underline.
 */
using Ixtarex.Casper.Animation;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;

namespace UserInterface.Menus.Character
{
	public class GroupTabs : MovieClip
	{
		public MovieClip underline;
		public GroupList content;

		public GroupTabs()
		{
            List<Ixtarex.Engine.LocId> groups = new List<Ixtarex.Engine.LocId>();

            groups.Add(Strings.Menus.CharacterFilterAll);
            groups.Add(Strings.Menus.CharacterFilterRarity);
            groups.Add(Strings.Menus.CharacterFilterOwned);
            groups.Add(Strings.Menus.CharacterFilterFav);

			// SetItems must run before ItemAt(0), because the list starts with no items.
			content.SetItems(groups);

			content.ItemAt(0).Selected = true;

			PositonUnderline(content.ItemAt(0));
		}

		/// <summary>
		/// Show and Hide should be called in pairs. Calling Show twice would add OnTap twice to
		/// each tab.
		/// </summary>
		public void Show()
		{
			AddListeners();
		}

		public void Hide()
		{
			RemoveListeners();
		}

		private void AddListeners()
		{
			foreach (var item in content.Items)
			{
				item.TouchTap += OnTap;
			}
		}

		private void RemoveListeners()
		{
			foreach (var item in content.Items)
			{
				item.TouchTap -= OnTap;
			}
		}

		private void OnTap(object sender, TouchEventArgs touchEvent)
		{
			// Every tab is cleared first, so exactly one tab ends up highlighted.
			foreach (var item in content.Items)
			{
				item.Selected = false;
			}

			var current = sender as GroupTitle;
			current.Selected = true;

			PositonUnderline(current);
		}

		private void PositonUnderline(GroupTitle title)
		{
			// The underline tweens to the tab's X over 200 units of the tween's duration. It is 10
			// wider than the tab, e.g. a 90-wide tab gives a 100-wide underline.
			Tween.To(underline, 200, new Tween.Args
			{
				X = title.X,
				Width = title.Width + 10 //tiny padding for text readability
			});
		}
	}
}
