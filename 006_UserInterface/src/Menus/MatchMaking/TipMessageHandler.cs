/*
 * Mirrors SearchMessageHandler without the flip flag: a MovieClip with a readonly LoadingTipData
 * list, the TipMessage in view, and calls to start from a Database, show one tip, clear, and
 * advance.
 */
using DB;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using UserInterface.HUD.Messages;

namespace UserInterface.Menus.MatchMaking
{
  public class TipMessageHandler : MovieClip, IFastAccess
  {
    /// <summary>
    /// Only the list reference is readonly; its contents can change, and only the constructor can
    /// assign the field.
    /// </summary>
    private readonly List<LoadingTipData> _queue;
    private TipMessage _currentMessage;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public TipMessageHandler()
    {
    }

    public void StartMessages(Database database)
    {
    }

    public void ShowMessage(LoadingTipData loadingTipData)
    {
    }

    public void Clear()
    {
    }

    /// <summary>
    /// The optional sender allows both a direct call with no argument and a call that passes the
    /// message that finished.
    /// </summary>
    private void ShowNextMessage(MessageBase sender = null)
    {
    }

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
  }
}
