/*
 * A MessageBase with one MovieClip and a set-only Data property over a LoadingTipData field, plus
 * the explicit IFastAccess setter and its static token map.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using UserInterface.HUD.Messages;

namespace UserInterface.Menus.MatchMaking
{
  public class TipMessage : MessageBase, IFastAccess
  {
    public MovieClip message;
    private LoadingTipData _data;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    /// <summary>
    /// Set-only and virtual: tip data can be assigned but not read back through this property.
    /// </summary>
    public virtual LoadingTipData Data
    {
      set
      {
      }
    }

    public TipMessage()
    {
    }

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
  }
}
