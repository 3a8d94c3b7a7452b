/*
 * Shows a match connection's signal quality by stopping a movie clip on one of two frames.
 * SetStatus logs the status, picks a frame and stops there. SetFastValue takes no named values, as
 * its map is empty, and treats token 0 as a request to clear the tweens on holder.
 */
using System.Collections.Generic;
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using JeevesClientLibrary;

namespace UserInterface.HUD
{
    public partial class SignalIndicator : MovieClip, IFastAccess
    {
        /// <summary>
        /// Stable (a good signal) and any unlisted status show frame 1; Unstable and Critical (a bad
        /// signal) show frame 2. Flash frame numbers count from 1.
        /// </summary>
        public void SetStatus(Game.MatchConnection.MatchConnectionStatus status)
        {
            Logger.Log("Setting status : " + status);

            // Starting at 1 means a status that no case matches still shows frame 1, even without
            // the default branch.
            var frame = 1;

            switch (status)
            {
            case Game.MatchConnection.MatchConnectionStatus.Stable:
                frame = 1;
                break;
             case Game.MatchConnection.MatchConnectionStatus.Unstable:
             case Game.MatchConnection.MatchConnectionStatus.Critical:
                frame = 2;
                break;
            default:
                frame = 1;
                break;
            }

            gotoAndStop(frame);
        }

        void IFastAccess.SetFastValue(int token, int level, object value) {
       		switch (token)
       		{
       		default:
       			if (token == 0) {
       				Ixtarex.Engine.Tween.Tweener.RemoveTweens(holder);
       				return;
       			} else {
                    // Any token other than 0 is logged as an error and ignored; a level of -1 is
                    // reported as sub-component level.
                    global::Ixtarex.Engine.Debug.LogError("Cannot access \"" + Invariant.FastTokenToString(token) + ((level != -1) ? ("\" at level " + level) : "\" at sub-component level") + " inside the object " + Invariant.ObjectToString((object)(MovieClip)this));
                    break;
       			}
       		}
       	}

        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>() {
          };
    }
}
