/*
 * Shows a kill message in two separate clips at once. Setting Data localizes the configured text
 * with the message's info and writes the same string into both text boxes. Height follows only the
 * first clip, scaled vertically.
 */
using BridgeTypes;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using SharedComponents.UserInterface.Utils;

namespace UserInterface.Shared.Hud
{
  public class PlayerKillMessage : Message
  {
    public MovieClip content;
    public MovieClip content02;
    private readonly LocalizedTextBox _message;
    private readonly LocalizedTextBox _message02;

    public PlayerKillMessage()
    {
      _message = new LocalizedTextBox(content.GetChildByName("message") as Textfield, (TextBox.Format) null);
      _message02 = new LocalizedTextBox(content02.GetChildByName("message") as Textfield, (TextBox.Format) null);
    }

    public override MessageData Data
    {
      set
      {
        base.Data = value;
        // Data that is not info data, or that has no config, leaves both texts unchanged, though
        // the base has already stored the value.
        if (!(value is InfoMessageData data) || data.Config == null)
          return;
        _message.Text = new LocId(data.Config.m_text).GetLocalizedString(data.Info);
        _message02.Text = new LocId(data.Config.m_text).GetLocalizedString(data.Info);
      }
    }

    public override float Height => content.Height * ScaleY;
  }
}
