/*
 * A container for the two title text fields, txtWelcomeTo and txtEarlyAccess, which
 * DisclaimerAnim.SetLanguage fills with localized strings. The constructor adds no steps of its
 * own. IFastAccess maps the two fields to tokens 1 and 2 at level 0 and passes other levels on
 * with the level lowered by one. kz builds the key map once and falls back to MovieClip's lookup
 * on a miss.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents;

#nullable disable
namespace UserInterface.Menus.Disclaimer
{
  public class TitleAnim : MovieClip, IFastAccess
  {
    public WelcomeTo txtWelcomeTo;
    public EarlyAccess txtEarlyAccess;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public TitleAnim()
    {
    }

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
            // The cast throws InvalidCastException unless value is a WelcomeTo or null.
            this.txtWelcomeTo = (WelcomeTo) value;
            break;
          case 2:
            this.txtEarlyAccess = (EarlyAccess) value;
            break;
          default:
            // Any other level-0 token is rejected with FastAccessException.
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
            fastValue = (object) this.txtWelcomeTo;
            break;
          case 2:
            fastValue = (object) this.txtEarlyAccess;
            break;
          default:
            throw new FastAccessException(token);
        }
      }
      return fastValue;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected static int kz(FastTokenKey fastTokenKey, int level)
    {
      if (TitleAnim.__FastAccessMap == null)
        TitleAnim.__FastAccessMap = new Dictionary<FastTokenKey, int>(2)
        {
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.TitleAnim", "txtWelcomeTo")] = 1,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.TitleAnim", "txtEarlyAccess")] = 2
        };
      int num;
      // Example: txtEarlyAccess (2) requested at level 1 gives 2 | 0x1000000 = 16777218.
      if (!TitleAnim.__FastAccessMap.TryGetValue(fastTokenKey, out num))
        num = MovieClip.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1);
      else
        num |= level << 24 /*0x18*/;
      return num;
    }
  }
}
