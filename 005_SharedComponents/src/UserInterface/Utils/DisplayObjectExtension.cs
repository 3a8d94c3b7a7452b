/*
 * Extension methods that hand ApplyToAllChildren a per-child action: centering a child, stopping a
 * movie clip, or sending a clip to a frame and stopping it there. The as-cast with ?. turns a
 * child that is not a MovieClip into a skipped call instead of an error.
 */
using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace SharedComponents.UserInterface.Utils
{
    public static partial class DisplayObjectExtension
    {
        public static void ApplyToAllChildren(this DisplayObjectContainer container, Action<DisplayObject> action)
        {
        }
        public static void CenterChildren(this DisplayObjectContainer container)
        {
            container.ApplyToAllChildren(x => x.center());
        }
        public static void StopAllChildren(this DisplayObjectContainer container)
        {
            container.ApplyToAllChildren(x => (x as MovieClip)?.Stop());
        }
        public static void StopAllChildrenAt(this DisplayObjectContainer container, int frame = 0)
        {
            // The frame defaults to 0.
            container.ApplyToAllChildren(x => (x as MovieClip)?.GotoAndStop(frame));
        }
    }
}
