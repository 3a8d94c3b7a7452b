/*
 * Holds a debug bar of textfields for game state, active cheats, visual state, UI state and three
 * labels, each assigned by SetFastValue from an integer token. The private fields keep a map from
 * DebugInfoType to textfield, plus a timer, an index and a list of cheat names. DebugInfoChanged
 * and GameCheatsChanged receive the changes, and CheatsTimer_Tick has the sender and EventArgs
 * signature of a timer handler.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.Managers;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.HUD
{
    public class GameStatesDebugBar : MovieClip, IFastAccess
    {
	#region Fields
        public Textfield GameState;
        public Textfield CheatsActive;
        public Textfield VisualState;
        public Textfield UIState;
        public Textfield LabelA;
        public Textfield LabelB;
        public Textfield LabelC;

        /// <summary>
        /// Maps each DebugInfoType to the textfield that displays it.
        /// </summary>
        private Dictionary<DebugInfoType, Textfield> debugDict;
        /// <summary>
        /// Timer, index and cheat name list, held as state between calls of the cheat methods.
        /// </summary>
        private Timer cheatsTimer;
        private int cheatsIndex;
        private List<string> cheatsList;
	#endregion

	#region Public methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    public GameStatesDebugBar()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DebugInfoChanged(DebugInfoType infoType, string message)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void GameCheatsChanged(List<string> cheats)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CheatsTimer_Tick(object sender, System.EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
        // Unknown tokens change nothing; a value that is not a Textfield throws at the cast.
        switch(token)
        {
            case 219178554:
            {
                GameState = (Textfield) value;
                break;
            }
            case 452956792:
            {
                CheatsActive = (Textfield) value;
                break;
            }
            case -21980139:
            {
                VisualState = (Textfield) value;
                break;
            }
            case -369571103:
            {
                UIState = (Textfield) value;
                break;
            }
            case -290749372:
            {
                LabelA = (Textfield) value;
                break;
            }
            case -467815199:
            {
                LabelB = (Textfield) value;
                break;
            }
            case 90355057:
            {
                LabelC = (Textfield) value;
                break;
            }
        }
    }

    private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;
    #endregion
}
}
