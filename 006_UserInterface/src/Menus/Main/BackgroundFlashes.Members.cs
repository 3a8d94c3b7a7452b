/*
 * Lets the partial BackgroundFlashes visit each of its display children in index order, but only
 * when the instance is a DisplayObjectContainer.
 */
using System;

namespace UserInterface.Menus.Main
{
    partial class BackgroundFlashes
    {
        /// <summary>Calls the action with each child of the clip.</summary>
        public void ForEachObject(Action<Ixtarex.Engine.UI.Flash.Display.DisplayObject> action)
        {
            Ixtarex.Engine.UI.Flash.Display.DisplayObjectContainer clip = this as object as Ixtarex.Engine.UI.Flash.Display.DisplayObjectContainer;
            // The null check sits in the loop condition, so an instance that is not a container
            // runs zero iterations instead of throwing.
            for (int i = 0; clip != null && i < clip.NumChildren; i++)
                action(clip.GetChildAt(i));
        }
    }
}
