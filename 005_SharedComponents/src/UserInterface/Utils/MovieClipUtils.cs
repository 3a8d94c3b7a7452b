/*
 * Attaches frame scripts to movie clips based on their frame labels. A label equal to the end tag
 * gets a script that stops the clip. For an end tag followed by loop-tag labels, the end frame
 * gets a script that runs Loop, which picks a loop label and schedules a jump to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine.UI.Flash.Display;

namespace SharedComponents.UserInterface.Utils
{
    public class MovieClipUtils
    {
        private static readonly string endTag = "//• end";
        private static readonly int endTagSize = endTag.Length;

        private static readonly string loopTag = "//• loop";
        private static readonly int loopTagSize = loopTag.Length;

        public static void AddStopsToChildren(MovieClip movie)
        {
            // Only direct children are handled, because AddStops is called here without recursion.
            movie.Children.ForEach(mc => { if (mc is MovieClip) AddStops((MovieClip)mc); });

        }
        public static void AddStops(IEnumerable<DisplayObject> movies)
        {
            // Every item is cast to MovieClip, so an item that is not a clip throws
            // InvalidCastException.
            movies.ToList().ForEach(mc => AddStops((MovieClip)mc));
        }
        public static void AddStops(MovieClip movie, bool includeChildrenRecursively = false)
        {
            movie.currentLabels.ForEach(frame =>
            {
                if (frame.name.Equals(endTag))
                    movie.addFrameScript(frame.frame, () => { movie.Stop(); });
            });

            if (includeChildrenRecursively)
                AddStopsToChildren(movie);
        }

        public static void Stop(MovieClip movie)
        {
            // A call with only a clip binds to this overload rather than to the one with the
            // optional flag, so it forwards with recursion off.
            MovieClipUtils.Stop(movie, false);
        }
        public static void Stop(MovieClip movie, bool includeChildrenRecursively = false)
        {
            MovieClipUtils.AddStops(movie, includeChildrenRecursively);
            // The stop scripts are installed first, then a playing clip is halted.
            if (movie.isPlaying)
                movie.Stop();
        }
        public static void AddLoopsToChildren(MovieClip movie)
        {
            for (int i = 0; i < movie.Children.Count; i++)
            {
                var mc = movie.GetChildAt(i);
                if (mc is MovieClip)
                    AddLoops((MovieClip)mc);

            }
            movie.Children.ForEach(mc => { if (mc is MovieClip) AddLoops((MovieClip)mc); });
            // This recursive call reaches clips below the direct children.
            movie.Children.ForEach(mc => { if (mc is MovieClip) AddLoopsToChildren((MovieClip)mc); });
        }
        public static void AddLoops(IEnumerable<DisplayObject> movies)
        {
            movies.ToList().ForEach(mc => AddLoops((MovieClip)mc));
        }
        public static void AddLoops(MovieClip movie)
        {
            for (var i = 0; i < movie.currentLabels.Count; i++)
            {
                var frame = movie.currentLabels[i];
                if (frame.name.Equals(endTag))
                    for (int j = i; j < movie.currentLabels.Count; j++)
                    {
                        // Loop labels are matched by ordinal prefix, so any suffix after the tag
                        // still counts.
                        if (movie.currentLabels[j].name.StartsWith(loopTag, StringComparison.Ordinal))
                        {
                            movie.addFrameScript(frame.frame, () => { Loop(movie); });
                        }
                    }
            }
        }

        private static void Loop(MovieClip movie)
        {

            var loopLabels = movie.currentLabels.FindAll(frame => frame.name.StartsWith(loopTag, StringComparison.Ordinal));

            if (loopLabels.Count > 0)
            {
                var currentFrame = movie.currentFrame;
                // When the current frame is past the first loop label and there is more than one
                // loop label, the first label after the current frame wins; for example, labels at
                // 10 and 40 with current frame 25 pick 40. Otherwise the first label is used.
                if (currentFrame > loopLabels[0].frame && loopLabels.Count > 1)
                    foreach (var loop in loopLabels)
                    {
                        if (currentFrame < loop.frame)
                        {
                            // The jump is scheduled at currentFrame + totalFrames - 1; for
                            // example, frame 25 of 60 gives 84.
                            movie.addFrameScript(movie.currentFrame + movie.totalFrames - 1, () => { movie.PlayFrameLabel(loop.name); });
                            break;
                        }
                    }
                else
                    movie.addFrameScript(movie.currentFrame + movie.totalFrames - 1, () => { movie.PlayFrameLabel(loopLabels[0].name); });
            }
        }
    }
}
