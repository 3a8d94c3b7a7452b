/*
 * Extension helpers for display containers: centring children, adding children and preset
 * single-line labels or filled rectangles, finding nested children by dotted name paths, and
 * stopping child movie clips. Loops over children use PLINQ, so the given actions run on worker
 * threads in no fixed order.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedComponents.UserInterface.Utils
{
	public static class DisplayObjectExtension
	{
		public static void ApplyToAllChildren(this DisplayObjectContainer container, Action<DisplayObject> action)
		{
			// ForAll gives no ordering, so the action must not depend on sibling order or touch
			// shared state.
			container.Children.AsParallel().ForAll(action);
		}

		public static void CenterChildren(this DisplayObjectContainer container)
		{
			container.ApplyToAllChildren(x => container.CenterChild(x));
		}

		public static DisplayObject CenterChild(this DisplayObjectContainer container, Textfield child, bool adjustTextToParent)
		{
			if (adjustTextToParent)
			{
				// Fits the field to its text plus 5 pixels of padding, capped at the container
				// size: text 40 wide in a 100-wide container gives 45, text 120 wide gives 100.
				child.Width = Math.Min(container.Width, child.TextWidth + 5);
				child.Height = Math.Min(container.Height, child.TextHeight + 5);
			}

			return container.CenterChild(child);
		}

		public static DisplayObject CenterChild(this DisplayObjectContainer container, DisplayObject child)
		{
			// Centres by size only: container 200 wide, child 50 wide gives X = 75.
			child.X = (container.Width - child.Width) / 2f;
			child.Y = (container.Height - child.Height) / 2f;
			return child;
		}

		public static List<DisplayObject> AddChildren(this DisplayObjectContainer container, List<DisplayObject> children)
		{
			// Children are added one at a time, in the order of the list.
			children.ForEach(x => container.AddChild(x));
			return children;
		}

		/// <summary>
		/// Returns the same child, which lets the label helpers cast the result back to Textfield.
		/// </summary>
		public static DisplayObject AddChildren(this DisplayObjectContainer container, DisplayObject child)
		{
			container.AddChild(child);
			return child;
		}

		public static Textfield AddSingleLineLabel(this DisplayObjectContainer container, string htmlText)
		{
			var tf = container.AddSingleLineLabel();
			tf.HtmlText = htmlText;
			return tf;
		}

		public static Textfield AddSingleLineLabel(this DisplayObjectContainer container, int fontSize, uint color)
		{
			var tf = container.AddSingleLineLabel();
			tf.FontSize = fontSize;
			tf.TextColor = color;
			return tf;
		}

		public static Textfield AddSingleLineLabel(this DisplayObjectContainer container, int fontSize)
		{
			var tf = container.AddSingleLineLabel();
			tf.FontSize = fontSize;
			return tf;
		}

		public static Textfield AddSingleLineLabel(this DisplayObjectContainer container)
		{
			// Every label overload goes through here, so each new label is a child named "tf" with
			// wrapping and multiline off.
			return (Textfield)container.AddChildren(new Textfield
			{
				AntiSpillType = AntiSpillType.ENABLED,
				Multiline = false,
				WordWrap = false,
				Name = "tf",
				Width = 0
			});
		}

		public static MovieClip AddRect(this DisplayObjectContainer container, float width, float height, uint borderColor = 0x777777, uint backgroundColor = 0x999999)
		{
			var shape = new MovieClip();
			// Line style and fill are set before drawing so the rectangle gets both border and
			// fill; it is drawn from the clip's own origin.
			shape.Graphics.LineStyle(borderColor, 1f);
			shape.Graphics.BeginFill(backgroundColor);
			shape.Graphics.DrawRect(0, 0, width, height);
			shape.Graphics.EndFill();
			container.AddChild(shape);
			return shape;
		}

		public static Textfield GetTextfield(this DisplayObjectContainer container, string path)
		{
			// The path holds child names joined by dots: for "panel.title", "panel" is looked up
			// as a container and "title" as a Textfield.
			var levels = path.Split('.');
			var levelCount = levels.Length;
			var levelContainer = container;
			Textfield textfield = null;
			for (var i = 0; i < levelCount; i++)
			{
				// Returns null if the last name is not a Textfield; a missing or non-container
				// level sets levelContainer to null before the next lookup.
				if (i < levelCount - 1)
					levelContainer = levelContainer.GetChildByName(levels[i]) as DisplayObjectContainer;
				else
					textfield = levelContainer.GetChildByName(levels[i]) as Textfield;
			}
			return textfield;
		}

		public static MovieClip GetMovieClip(this DisplayObjectContainer container, string path)
		{
			var levels = path.Split('.');
			var levelCount = levels.Length;
			var levelContainer = container;
			for (var i = 0; i < levelCount; i++)
			{
				// Every level, the last included, must be a container; the result is null unless
				// the final one is a MovieClip.
				levelContainer = levelContainer.GetChildByName(levels[i]) as DisplayObjectContainer;
			}
			return levelContainer as MovieClip;
		}

		public static void StopAllChildren(this DisplayObjectContainer container)
		{
			// Reaches only direct children, not grandchildren.
			container.GetAllChildrenByType<MovieClip>().ForAll(x => x.Stop());
		}

		public static void StopAllChildrenAt(this DisplayObjectContainer container, int frame = 0)
		{
			container.GetAllChildrenByType<MovieClip>().ForAll(x => x.GotoAndStop(frame));
		}

		public static ParallelQuery<T> GetAllChildrenByType<T>(this DisplayObjectContainer container)
		{
			// Filters by type first, then runs in parallel, so callers get results in no fixed
			// order.
			return container.Children.OfType<T>().AsParallel();
		}
	}
}
