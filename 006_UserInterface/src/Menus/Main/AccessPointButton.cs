/*
 * A TabButton subclass that implements IFastAccess explicitly, so SetFastValue is reachable only
 * through an IFastAccess reference, and keeps a static FastTokenKey-to-int map shared by all its
 * instances.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;
using UserInterface.Menus.Shared.Interactive;
namespace UserInterface.Menus.Main
{
  internal partial class AccessPointButton : TabButton, IFastAccess
  {
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public AccessPointButton()
    {
    }

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
    }
  }
}
