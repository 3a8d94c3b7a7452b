/*
 * A link button made of a localized title followed by an icon. SetText writes the localized string
 * and then moves the icon past the title. The Width override measures to the icon's right edge,
 * and ExternalLinks.SetPositions uses that width to place the buttons. Setting State to pressed
 * dims the button's brightness setting to 0.3, and normal or disabled reset it to 0. IFastAccess
 * exposes title, icon, State and Width as tokens 1 to 4.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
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
  public class ExternalLinkButton : Button, IFastAccess
  {
    public LocalizedTextBox title;
    public MovieClip icon;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public override string State
    {
      set
      {
        // The base setter runs first. Any value other than the three listed leaves brightness as
        // it was.
        base.State = value;
        switch (value)
        {
          case "normal":
          case "disabled":
            ColorFilters.SetBrightness((DisplayObject) this, 0f);
            break;
          case "pressed":
            ColorFilters.SetBrightness((DisplayObject) this, 0.3f);
            break;
        }
      }
    }

    /// <summary>
    /// Measures from this button's origin to the icon's right edge rather than using the text width
    /// directly. The result is only current after SetText has placed the icon.
    /// </summary>
    public override float Width => this.icon.X + this.icon.Width;

    public ExternalLinkButton()
    {
      // The child named textfield is wrapped with WidthAdjustment None. If that child is missing
      // or is not a Textfield, the as cast passes null to the constructor.
      LocalizedTextBox localizedTextBox = new LocalizedTextBox(this.GetChildByName("textfield") as Textfield, new TextBox.Format()
      {
        WidthAdjustment = new Ixtarex.Casper.Text.TextBox.AdjustmentType?(Ixtarex.Casper.Text.TextBox.AdjustmentType.None)
      });
      this.title = localizedTextBox;
    }

    public void SetText(LocId value)
    {
      this.title.Text = value.GetLocalizedString();
      // Example: a title 120 wide and an icon 20 wide put the icon at X 130, so Width becomes 150.
      this.icon.X = this.title.Width + this.icon.Width / 2f;
    }

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
      if (level != 0)
        return;
      switch (token)
      {
        case 1:
          this.title = (LocalizedTextBox) value;
          break;
        case 2:
          this.icon = (MovieClip) value;
          break;
        case 3:
          // Token 3 goes through the State setter, so the brightness rule applies. Token 4 (Width)
          // has no setter, so it is accepted and changes nothing.
          this.State = (string) value;
          break;
        case 4:
          break;
        default:
          throw new FastAccessException(token);
      }
    }

    object IFastAccess.GetFastValue(int token, int level)
    {
      object fastValue = (object) null;
      if (level != 0)
      {
      }
      else
      {
        switch (token)
        {
          // State has no getter, so token 3 returns null.
          case 3:
            break;
          case 1:
            fastValue = (object) this.title;
            break;
          case 2:
            fastValue = (object) this.icon;
            break;
          case 4:
            fastValue = (object) this.Width;
            break;
          default:
            throw new FastAccessException(token);
        }
      }
      return fastValue;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected static int ky(FastTokenKey fastTokenKey, int level)
    {
      if (ExternalLinkButton.__FastAccessMap == null)
        ExternalLinkButton.__FastAccessMap = new Dictionary<FastTokenKey, int>(4)
        {
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.ExternalLinkButton", "title")] = 1,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.ExternalLinkButton", "icon")] = 2,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.ExternalLinkButton", "State")] = 3,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.ExternalLinkButton", "Width")] = 4
        };
      int num;
      if (!ExternalLinkButton.__FastAccessMap.TryGetValue(fastTokenKey, out num))
      {
      }
      num |= level << 24 /*0x18*/;
      return num;
    }
  }
}
