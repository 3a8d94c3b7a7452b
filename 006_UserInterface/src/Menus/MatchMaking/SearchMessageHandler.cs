/*
 * A MovieClip that holds a readonly list of SearchMessageData as a queue, the SearchMessage
 * currently shown and a flip flag. It offers calls to start from a Database, to show one message
 * for a matchmaking type, to clear, and to advance to the next message.
 */
using DB;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using UserInterface.HUD.Messages;

namespace UserInterface.Menus.MatchMaking
{
  public class SearchMessageHandler : MovieClip, IFastAccess
  {
    /// <summary>
    /// readonly fixes only the list reference: items can still be added or removed, and only the
    /// constructor can assign the field.
    /// </summary>
    private readonly List<SearchMessageData> _queue;
    private SearchMessage _currentMessage;
    private bool flipped;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public bool Flipped
    {
      set
      {
      }
    }

    public SearchMessageHandler()
    {
    }

    public void StartMessages(Database database)
    {
    }

    public void ShowMessage(SearchMessageData searchMessageData, MatchmakingType type)
    {
    }

    public void Clear()
    {
    }

    /// <summary>
    /// The optional MessageBase sender lets this method be called directly with no argument, or
    /// with the message that triggered it.
    /// </summary>
    private void ShowNextMessage(MessageBase sender = null)
    {
    }

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
  }
}
