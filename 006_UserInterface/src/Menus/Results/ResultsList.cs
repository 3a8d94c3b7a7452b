/*
 * Shows the results as a vertical list of Rank rows. The constructor takes margins and spacing
 * from the rows placed at design time, then removes every child. SetItems resizes and fills the
 * list and remembers the player's row. After layout, Refresh stores that row's position. Show
 * slides the rows in one after another and starts each row's animation when its slide ends.
 */
namespace UserInterface.Menus.Results
{
	using System.Collections.Generic;
	using Ixtarex.Casper.Animation;
    using Ixtarex.Engine;
	using Ixtarex.Casper.Display;
	using Ixtarex.Aspects;

	
	[FastAccess]
	public class ResultsList : DisplayList<Rank>
	{
		public Rank SelectedRank { get; private set; }
		public Vector2 SelectedRankPosition { get; private set; }
		
		public ResultsList() : base(Direction.Vertical)
		{
			var firstItem = (NumChildren > 0 && GetChildAt(0) is Rank) ? (Rank)GetChildAt(0) : null;
			var secondItem = (NumChildren > 1 && GetChildAt(1) is Rank) ? (Rank)GetChildAt(1) : null;

			if (firstItem != null)
			{
				firstItem.Parent.RemoveChild(firstItem);

				SetConfiguration(new DisplayList<Rank>.Config()
				{
					SizeAdjustment = AdjustmentType.Both,
					MarginLeft = firstItem.X,
					MarginRight = firstItem.Y,
					MarginTop = firstItem.Y,
					MarginBottom = firstItem.Y,
					Spacing = secondItem != null ? secondItem.Y - firstItem.Height - firstItem.Y : firstItem.Y
				});
			}

			while (NumChildren > 0)
			{
				RemoveChildAt(0);
			}
		}

		public void SetItems(List<BridgeTypes.MatchResult> results, int playerRank)
		{
			// Rows are reused. Extra rows are popped and missing ones are created until the count
			// matches the results.
			while (NumItems > results.Count)
			{
				PopItem(false);
			}

			while (NumItems < results.Count)
			{
				Rank item = new Rank();
				AddItem(item, false);
			}
			SelectedRank = null;
			for (int i = 0; i < NumItems; i++)
			{
				// The total passed to each row is the number of results. If several results share
				// playerRank, the last one stays selected.
				ItemAt(i).SetData(results[i],results.Count,results[i].rank == playerRank);
				if (results[i].rank == playerRank)
				{
					SelectedRank = ItemAt(i);
					// Moving the selected row to the top child index draws it above its
					// neighbours.
					SelectedRank.Parent.SetChildIndex(SelectedRank, SelectedRank.Parent.NumChildren - 1);
				}

			}
			Refresh();
		}

		public void Show()
		{
			for (var i = 0; i < NumItems; i++)
			{
				var item = ItemAt(i);
				item.Alpha = 0;
				item.X -= MarginLeft + item.Width;
				// Each row starts left of the list by its own width plus the margin. Row i waits
				// i*100 before it moves, so row 3 waits 300.
				Tween.To(item, 500, new Tween.Args {Delay = (uint)(i*100), X = GetPositionAt(i).X, Alpha = 1, OnComplete = ShowComplete});
			}
		}

		public override void Refresh()
		{
			base.Refresh();
			if (SelectedRank != null)
			{
				// The position is read after base.Refresh so it reflects the finished layout.
				SelectedRankPosition = GetPositionOf(SelectedRank);
			}
		}
        public void SetLanguage()
        {
            for (int i = 0; i < NumItems; i++)
            {
                ItemAt(i).SetLanguage();
            }
        }
		private void ShowComplete(Tween tween, object param)
		{
			((Rank)tween.Target).GotoAndPlay("anim_start");
		}
	}
}
