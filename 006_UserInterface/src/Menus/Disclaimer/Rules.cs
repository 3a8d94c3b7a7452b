/*
 * A text box used as BottomPanel.txtRules. It is built with a null TextBox.Format and declares no
 * fields, so it owns no fast-access tokens. At level 0, SetFastValue ignores the token and
 * GetFastValue returns null. Nonzero levels go to the inherited handlers with one level removed.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents;
using SharedComponents.UserInterface.Text;

#nullable disable
namespace UserInterface.Menus.Disclaimer
{
  public class Rules : LocalizedTextBox, IFastAccess
  {
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public Rules()
      : base((TextBox.Format) null)
    {
    }

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
      if (level != 0)
        this.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
      else
      {
        int num = token;
      }
    }

    object IFastAccess.GetFastValue(int token, int level)
    {
      int num;
      object fastValue = (object) null;
      if (level != 0)
        fastValue = this.__n7e112281d370f3d69a0cd4d1(token, level - 1);
      else
        num = token;
      return fastValue;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected static int kw(FastTokenKey fastTokenKey, int level)
    {
      if (Rules.__FastAccessMap == null)
        Rules.__FastAccessMap = new Dictionary<FastTokenKey, int>(0);
      int num;
      // The map is always empty, so each key is resolved by LocalizedTextBox's lookup at level+1.
      if (!Rules.__FastAccessMap.TryGetValue(fastTokenKey, out num))
        num = LocalizedTextBox.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1);
      else
        num |= level << 24 /*0x18*/;
      return num;
    }
  }
}
