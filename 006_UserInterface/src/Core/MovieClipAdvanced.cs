/*
 * Tracks whether the clip is flipped on each axis, keeping that flag in step with the sign of the
 * matching scale. It also collects timers so they can be stopped together. Dispose removes any
 * recorded frame scripts, stops the timers and nulls both lists before handing off to the base
 * class.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Core {
    public class MovieClipAdvanced : MovieClip {
        private List<Timer> _disposableTimers = new List<Timer>();
        private List<int> _disposableFrameScripts;

        /// <summary>
        /// Toggling the flag and negating the scale together means two calls restore the original
        /// look, for example ScaleX 2 becomes -2 and then 2 again.
        /// </summary>
        protected void FlipHorizontal() {
            FlippedHorizontal = !FlippedHorizontal;
            ScaleX = -ScaleX;
        }

        protected void FlipVertical() {
            FlippedVertical = !FlippedVertical;
            ScaleY = -ScaleY;
        }

        protected bool FlippedHorizontal { get; set; }

        protected bool FlippedVertical { get; set; }

        protected void AddSafeFrameScript(string label, FrameScript frameScript) {
        }

        protected void AddSafeFrameScript(int frame, FrameScript frameScript) {
        }

        protected void AddForDisposal(Timer timer) {
            // The null-conditional call makes registration a no-op once Dispose has nulled the
            // list, so a timer added afterwards is neither stored nor stopped.
            _disposableTimers?.Add(timer);
        }

        public override void Dispose() {
            _disposableFrameScripts?.ForEach(RemoveFrameScript);

            _disposableTimers?.ForEach(timer => timer.Stop());

            _disposableFrameScripts = null;
            _disposableTimers = null;

            base.Dispose();
        }
    }
}
