/*
 * Merges several Destroy<T> steps into one Action<T> for display objects, so a single callback can
 * drive the whole sequence.
 */
using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    public static class Invokable
    {
        /// <summary>One callback that runs the steps in order.</summary>
        public static Action<T> Combine<T>(params Destroy<T>[] steps) where T : DisplayObject
        {
            // The lambda keeps the steps array itself, so the steps run in array order every time
            // the action fires. An empty array yields an action that does nothing, and a step that
            // throws stops the steps after it.
            return value =>
            {
                foreach (Destroy<T> step in steps)
                    step.Run(value);
            };
        }
    }
}
