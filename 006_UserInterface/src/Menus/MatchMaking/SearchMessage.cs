/*
 * A MessageBase with two MovieClips, a set-only Data property over a SearchMessageData field, a
 * set-only Flipped property and an OnFocused override, plus the explicit IFastAccess setter and
 * its static token map.
 */
using DB;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using UserInterface.HUD.Messages;

namespace UserInterface.Menus.MatchMaking
{
  public class SearchMessage : MessageBase, IFastAccess
  {
    public MovieClip message;
    public MovieClip playModeIcon;
    private SearchMessageData _data;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    /// <summary>
    /// Set-only, so callers can assign data but cannot read it back; because the setter is virtual,
    /// subclasses can override it.
    /// </summary>
    public virtual SearchMessageData Data
    {
      set
      {
      }
    }

    public bool Flipped
    {
      set
      {
      }
    }

    public SearchMessage()
    {
    }

    protected override void OnFocused()
    {
    }

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
  }
}
