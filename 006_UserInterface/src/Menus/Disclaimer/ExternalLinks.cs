/*
 * A row of three link buttons laid out against a fixed width of 1036, set in the constructor.
 * SetPositions right-aligns btnEULA to that width and centers btnTermsOfUse on it, using each
 * button's Width. It must therefore run after the buttons' text is set. Width reports the fixed
 * value instead of measuring the children. Fast access covers the three buttons, initialWidth and
 * Width as tokens 1 to 5.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents;
using SharedComponents.UserInterface.Text;

#nullable disable
namespace UserInterface.Menus.Disclaimer
{
  public class ExternalLinks : MovieClip, IFastAccess
  {
    public ExternalLinkButton btnEULA;
    public ExternalLinkButton btnTermsOfUse;
    public ExternalLinkButton btnPrivacyPolicy;
    /// <summary>
    /// The layout width read by SetPositions and returned by Width. It can be overwritten through
    /// token 4.
    /// </summary>
    private float initialWidth;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public ExternalLinks() => this.initialWidth = 1036f;

    public void SetPositions()
    {
      // Example: a 200-wide EULA button goes to X 836. A 300-wide Terms button goes to 518 - 150 =
      // 368.
      this.btnEULA.X = this.initialWidth - this.btnEULA.Width;
      this.btnTermsOfUse.X = this.initialWidth / 2f - this.btnTermsOfUse.Width / 2f;
    }

    public override float Width => this.initialWidth;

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
            this.btnEULA = (ExternalLinkButton) value;
            break;
          case 2:
            this.btnTermsOfUse = (ExternalLinkButton) value;
            break;
          case 3:
            this.btnPrivacyPolicy = (ExternalLinkButton) value;
            break;
          case 4:
            // This is an unboxing. A null value throws NullReferenceException, and a boxed int or
            // double throws InvalidCastException.
            this.initialWidth = (float) value;
            break;
          // Width is read-only, so token 5 is accepted but changes nothing.
          case 5:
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
            fastValue = (object) this.btnEULA;
            break;
          case 2:
            fastValue = (object) this.btnTermsOfUse;
            break;
          case 3:
            fastValue = (object) this.btnPrivacyPolicy;
            break;
          case 4:
            fastValue = (object) this.initialWidth;
            break;
          case 5:
            fastValue = (object) this.Width;
            break;
          default:
            throw new FastAccessException(token);
        }
      }
      return fastValue;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected static int kx(FastTokenKey fastTokenKey, int level)
    {
      if (ExternalLinks.__FastAccessMap == null)
        ExternalLinks.__FastAccessMap = new Dictionary<FastTokenKey, int>(5)
        {
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.ExternalLinks", "btnEULA")] = 1,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.ExternalLinks", "btnTermsOfUse")] = 2,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.ExternalLinks", "btnPrivacyPolicy")] = 3,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.ExternalLinks", "initialWidth")] = 4,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.ExternalLinks", "Width")] = 5
        };
      int num;
      // On a hit, initialWidth (4) at level 0 gives 4. On a miss the key goes to MovieClip's
      // lookup with level+1.
      if (!ExternalLinks.__FastAccessMap.TryGetValue(fastTokenKey, out num))
        num = MovieClip.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1);
      else
        num |= level << 24 /*0x18*/;
      return num;
    }
  }
}
