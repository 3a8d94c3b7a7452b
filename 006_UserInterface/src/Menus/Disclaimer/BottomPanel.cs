/*
 * Holds the lower part of the disclaimer screen: a backing clip, the row of external links, the
 * rules text, a results scroll bar and a disclaimer pane. Other code reaches these as public
 * fields, as DisclaimerAnim does through panel.externalLinks. The same fields can be reached by
 * integer token through IFastAccess. kt turns a (type name, member name) key into a token.
 * SetFastValue and GetFastValue then use the token's level to decide whether to act on these five
 * fields or pass the call on. The scroll bar starts hidden.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents;
using UserInterface.Menus.Results;

#nullable disable
namespace UserInterface.Menus.Disclaimer
{
  public class BottomPanel : MovieClip, IFastAccess
  {
    public MovieClip backing;
    public ExternalLinks externalLinks;
    public Rules txtRules;
    public ResultsScrollBar scrollBar;
    public DisclaimerPane disclaimerPane;
    /// <summary>
    /// Built on the first call to kt and then shared by every BottomPanel. It maps each field's key
    /// to the indexes 1 to 5 used by the switches below.
    /// </summary>
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    /// <summary>
    /// scrollBar must already hold an instance by the time this body runs, or the assignment throws
    /// NullReferenceException.
    /// </summary>
    public BottomPanel() => this.scrollBar.Visible = false;

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
      // A nonzero level means the token came from a lookup that fell through to MovieClip, so it
      // is handed on with one level removed, undoing the level+1 that kt added.
      if (level != 0)
      {
        this.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
      }
      else
      {
        switch (token)
        {
          case 1:
            // Each cast throws InvalidCastException for a value of another type; a null value is
            // stored as is.
            this.backing = (MovieClip) value;
            break;
          case 2:
            this.externalLinks = (ExternalLinks) value;
            break;
          case 3:
            this.txtRules = (Rules) value;
            break;
          case 4:
            this.scrollBar = (ResultsScrollBar) value;
            break;
          case 5:
            this.disclaimerPane = (DisclaimerPane) value;
            break;
          default:
            // At level 0, a token outside 1 to 5 is rejected rather than ignored.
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
            fastValue = (object) this.backing;
            break;
          case 2:
            fastValue = (object) this.externalLinks;
            break;
          case 3:
            fastValue = (object) this.txtRules;
            break;
          case 4:
            fastValue = (object) this.scrollBar;
            break;
          case 5:
            fastValue = (object) this.disclaimerPane;
            break;
          default:
            throw new FastAccessException(token);
        }
      }
      return fastValue;
    }

    /// <summary>
    /// Synchronized makes calls run one at a time, so two threads cannot both see a null map and
    /// build it twice.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    protected static int kt(FastTokenKey fastTokenKey, int level)
    {
      if (BottomPanel.__FastAccessMap == null)
        BottomPanel.__FastAccessMap = new Dictionary<FastTokenKey, int>(5)
        {
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.BottomPanel", "backing")] = 1,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.BottomPanel", "externalLinks")] = 2,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.BottomPanel", "txtRules")] = 3,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.BottomPanel", "scrollBar")] = 4,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.BottomPanel", "disclaimerPane")] = 5
        };
      int num;
      // On a miss the key goes to MovieClip's lookup with level+1. On a hit the level is packed
      // into bits 24 and up: scrollBar (4) at level 0 gives 4, and at level 1 gives 4 | 0x1000000
      // = 16777220.
      if (!BottomPanel.__FastAccessMap.TryGetValue(fastTokenKey, out num))
        num = MovieClip.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1);
      else
        num |= level << 24 /*0x18*/;
      return num;
    }
  }
}
