/*
 * Attaches frame scripts to movie clip labels by suffix. A label ending in "_end" gets a script
 * that stops the clip there. A label ending in "_loop" gets a script that jumps back to the same
 * label without the suffix and plays on, so "idle_loop" returns to "idle". Both can be applied to
 * one clip, its direct children, or any list of display objects.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using System.Linq;
using System.Collections.Generic;

namespace SharedComponents.UserInterface.Utils
{
    public static class MovieClipUtils
    {
        private static readonly string endTag = "_end";
        /// <summary>
        /// Suffix lengths are computed once and used for the tail comparison.
        /// </summary>
        private static readonly int endTagSize = endTag.Length;

        public static void AddStopsToChildren(MovieClip movie)
        {
            // Only direct children; use AddStops with the recursive flag to go deeper.
            AddStops(movie.Children.Where(mc => mc is MovieClip));
        }

        public static void AddStops(IEnumerable<DisplayObject> movies)
        {
            movies.ToList().ForEach(mc => AddStops(mc as MovieClip));
        }

        public static void AddStops(this MovieClip movie, bool includeChildrenRecursively = false)
        {
            for (int i = 0; i < movie.CurrentLabels.Length; i++)
            {
                var frame = movie.CurrentLabels[i].name;
                // The length check keeps Substring from getting a negative start: "intro_end" has
                // length 9, so the tail from index 5 is "_end".
                if (frame.Length >= endTagSize && frame.Substring(frame.Length - endTagSize) == endTag)
                    movie.AddFrameScript(frame, Stop);
            }

            // Recurses with the same flag, so the whole subtree of clips gets stop scripts.
            if (includeChildrenRecursively)
                movie.Children.ToList().Where(mc => mc is MovieClip).ToList().ForEach(mc => AddStops(mc as MovieClip, includeChildrenRecursively));
        }

        /// <summary>
        /// A call with one argument picks this overload over the one with an optional flag, so it
        /// matches the frame-script shape used by AddStops.
        /// </summary>
        public static void Stop(MovieClip movie)
        {
            movie.Stop();
        }

        public static void Stop(MovieClip movie, bool includeChildrenRecursively = false)
        {
            movie.Stop();

            if (includeChildrenRecursively)
                movie.Children.ToList().Where(mc => mc is MovieClip).ToList().ForEach(mc => Stop(mc as MovieClip, includeChildrenRecursively));
        }

		private static readonly string loopTag = "_loop";
		private static readonly int loopTagSize = loopTag.Length;

		public static void AddLoopsToChildren(MovieClip movie)
		{
			AddLoops(movie.Children.Where(mc => mc is MovieClip));
		}

		public static void AddLoops(IEnumerable<DisplayObject> movies)
		{
			movies.ToList().ForEach(mc => AddLoops(mc as MovieClip));
		}

		public static void AddLoops(MovieClip movie)
		{
            // Loop labels are found by suffix, like end labels, and the labels without the suffix
            // are the jump targets.
            movie.CurrentLabels.ToList().Where(frame => IsLoopFrame(frame)).ToList().ForEach(frame => movie.AddFrameScript(frame.name, Loop));
        }

		private static bool IsLoopFrame(FrameLabel frameLabel)
        {
            return IsLoopFrame(frameLabel.name);
        }

        private static bool IsLoopFrame(string frameLabel)
        {
			return frameLabel.Length >= loopTagSize && frameLabel.Substring(frameLabel.Length - loopTagSize) == loopTag;
        }

		private static void Loop(MovieClip movie)
		{
            // Checks the current label again, so nothing happens unless the clip is on a loop
            // label: on "run_loop" it plays from "run".
            if (IsLoopFrame(movie.CurrentFrameLabel))
                movie.GotoAndPlay(movie.CurrentFrameLabel.Substring(0, movie.CurrentFrameLabel.Length - loopTagSize));
		}
    }
}
