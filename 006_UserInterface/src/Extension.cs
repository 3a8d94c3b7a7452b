/*
 * Adds a BringToFront extension that raises a display object above its siblings.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface
{
	internal static class Extension
	{
		internal static void BringToFront(this DisplayObject child)
		{
			if (child.Parent == null) return;

			// The highest child index draws on top. A child with no parent is left unchanged.
			child.Parent.SetChildIndex(child, child.Parent.NumChildren - 1);
		}
	}
}
