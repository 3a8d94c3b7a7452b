/*
 * Drives the disclaimer intro: a title animation over the bottom panel. The constructor runs
 * MovieClipUtils.AddStops on this clip and on titleAnim. SetLanguage pushes localized strings into
 * the three external link buttons, repositions them, and then fills the two title text fields. It
 * reaches through panel.externalLinks, so panel and its children must be populated before it is
 * called. IFastAccess exposes titleAnim and panel as tokens 1 and 2 and passes other levels on to
 * the base.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using SharedComponents.UserInterface.Utils;
using UserInterface.Menus.Results;

#nullable disable
namespace UserInterface.Menus.Disclaimer
{
  public class DisclaimerAnim : MovieClip, IFastAccess
  {
    public TitleAnim titleAnim;
    public BottomPanel panel;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public DisclaimerAnim()
    {
      MovieClipUtils.AddStops((MovieClip) this);
      // titleAnim is read here in the constructor body, so it must already be assigned when this
      // runs.
      MovieClipUtils.AddStops((MovieClip) this.titleAnim);
    }

    public void SetLanguage()
    {
      // Each SetText also moves that button's icon, and this changes the button's Width.
      // SetPositions reads those widths, so it has to come after all three SetText calls.
      this.panel.externalLinks.btnEULA.SetText(Strings.Menus.DisclaimerEULA);
      this.panel.externalLinks.btnTermsOfUse.SetText(Strings.Menus.DisclaimerTermsOfUse);
      this.panel.externalLinks.btnPrivacyPolicy.SetText(Strings.Menus.DisclaimerPrivacyPolicy);
      // Only btnEULA and btnTermsOfUse are moved; btnPrivacyPolicy keeps its current X.
      this.panel.externalLinks.SetPositions();
      // The title fields take plain strings, so the LocId is resolved here. The buttons are
      // different: their SetText takes the LocId and resolves it itself.
      this.titleAnim.txtWelcomeTo.Text = Strings.Menus.DisclaimerWelcomeTo.GetLocalizedString();
      this.titleAnim.txtEarlyAccess.Text = Strings.Menus.DisclaimerEarlyAccess.GetLocalizedString();
    }

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
      // A nonzero level is passed on with one level removed, matching the level+1 that ks adds
      // when it falls through to MovieClip.
      if (level != 0)
      {
        this.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
      }
      else
      {
        switch (token)
        {
          case 1:
            this.titleAnim = (TitleAnim) value;
            break;
          case 2:
            // The cast throws InvalidCastException for any value that is not a BottomPanel; null
            // is stored.
            this.panel = (BottomPanel) value;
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
            fastValue = (object) this.titleAnim;
            break;
          case 2:
            fastValue = (object) this.panel;
            break;
          default:
            throw new FastAccessException(token);
        }
      }
      return fastValue;
    }

    /// <summary>
    /// Synchronized, so the two-entry map is created only once even if threads call this
    /// concurrently.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    protected static int ks(FastTokenKey fastTokenKey, int level)
    {
      if (DisclaimerAnim.__FastAccessMap == null)
        DisclaimerAnim.__FastAccessMap = new Dictionary<FastTokenKey, int>(2)
        {
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.DisclaimerAnim", "titleAnim")] = 1,
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Disclaimer.DisclaimerAnim", "panel")] = 2
        };
      int num;
      // On a hit the level is packed above bit 24. For example, panel (2) requested at level 2
      // gives 2 | (2 << 24) = 33554434. On a miss the key goes to MovieClip's lookup with level+1.
      if (!DisclaimerAnim.__FastAccessMap.TryGetValue(fastTokenKey, out num))
        num = MovieClip.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1);
      else
        num |= level << 24 /*0x18*/;
      return num;
    }
  }
}
