/*
 * Lays out localized group headers in a horizontal row. The first child is used only as a layout
 * template. SetItems grows or shrinks the pool of GroupTitle items to match the data, relabels
 * them and re-lays them out.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Text;
using Ixtarex.Source.Engine.UI.Flash.Text;
using UserInterface.Core;

namespace UserInterface.Menus.Character
{
	public class GroupList : DisplayList<GroupTitle>
	{
		public GroupList() : base(Direction.Horizontal)
		{
			// The first child's X and Y become the margins on both sides and the template is
			// removed, so it never shows up as a real item.
			GroupTitle title = GetChildAt(0) as GroupTitle;

			if (title != null)
			{
				title.Parent.RemoveChild(title);

				SetConfiguration(new DisplayList<GroupTitle>.Config()
				{
					MarginLeft = title.X,
					MarginRight = title.X,
					MarginTop = title.Y,
					MarginBottom = title.Y,
					Spacing = 40
				});
			}
		}

		/// <summary>
		/// Existing items are reused. For example, with 4 items and 2 ids, two are popped and the
		/// other two relabeled. An empty list removes every item.
		/// </summary>
		public void SetItems(List<Ixtarex.Engine.LocId> data)
		{
            // Generate groups
            while (NumItems > data.Count)
			{
				PopItem();
			}

			while (NumItems < data.Count)
			{
				GroupTitle title = new GroupTitle();
				AddItem(title);
			}
            
			// Set headers
			for (int i = 0; i < data.Count; i++)
			{
				GroupTitle title = ItemAt(i);
				title.SetData(data[i]);
			}

			// Refresh comes after relabeling so the layout uses the new text widths.
			Refresh();
		}
	}
}
