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
        /// Good and any unlisted status show frame 1; only Bad shows frame 2. Flash frame numbers
        /// count from 1.
        /// </summary>
        public void SetStatus(Game.MatchConnection.MatchConnectionStatus status)
        {
            Logger.Log("Setting status : " + status);

            var frame = 1;

            switch (status)
            {
            case Game.MatchConnection.MatchConnectionStatus.Good:
                frame = 1;
                break;
             case Game.MatchConnection.MatchConnectionStatus.Bad:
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
       			// Token 0 removes all tweens on holder and returns without logging.
       			if (token == 0) {
       				Ixtarex.Engine.Tween.Tweener.RemoveTweens(holder);
       				return;
       			} else {
                    // Every other token ends here, since this class registers no fast-access
                    // names.
                    global::Ixtarex.Engine.Debug.LogError("Cannot access \"" + Invariant.FastTokenToString(token) + ((level != -1) ? ("\" at level " + level) : "\" at sub-component level") + " inside the object " + Invariant.ObjectToString((object)(MovieClip)this));
                    break;
       			}
       		}
       	}

        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>() {
          };
    }
}
