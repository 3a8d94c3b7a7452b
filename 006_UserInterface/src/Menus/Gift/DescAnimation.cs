/*
 * An animated clip holding one DescText field. The constructor calls Stop, so the clip stays on
 * its current frame until other code plays it. Through IFastAccess, descText is token 1, and any
 * other level-0 token throws FastAccessException. Nonzero levels are handed on with one level
 * removed.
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
using UserInterface.Shared.Gear;


#nullable disable
namespace UserInterface.Menus.Gift
{
  public class DescAnimation : MovieClip, IFastAccess
  {
    public DescText descText;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public DescAnimation() => this.Stop();

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
      if (level != 0)
      {
        this.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
      }
      else
      {
        switch (token)
        {
          case 1:
            // The cast throws InvalidCastException for a value that is not a DescText; null is
            // stored.
            this.descText = (DescText) value;
            break;
          default:
            throw new FastAccessException(token);
        }
      }
    }

    object IFastAccess.GetFastValue(int token, int level)
    {
      object fastValue;
      if (level != 0)
      {
        fastValue = this.__n7e112281d370f3d69a0cd4d1(token, level - 1);
      }
      else
      {
        switch (token)
        {
          case 1:
            fastValue = (object) this.descText;
            break;
          default:
            throw new FastAccessException(token);
        }
      }
      return fastValue;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected static int kq(FastTokenKey fastTokenKey, int level)
    {
      // Synchronized, so the one-entry map is created only once.
      if (DescAnimation.__FastAccessMap == null)
        DescAnimation.__FastAccessMap = new Dictionary<FastTokenKey, int>(1)
        {
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Gift.DescAnimation", "descText")] = 1
        };
      int num;
      // On a hit, descText (1) at level 0 gives 1. On a miss the key goes to MovieClip's lookup
      // with level+1.
      if (!DescAnimation.__FastAccessMap.TryGetValue(fastTokenKey, out num))
        num = MovieClip.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1);
      else
        num |= level << 24 /*0x18*/;
      return num;
    }
  }
}
