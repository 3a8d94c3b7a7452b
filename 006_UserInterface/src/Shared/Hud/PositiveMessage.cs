/*
 * Shows a positive HUD message with one of three backgrounds, picked at construction. The
 * constructor hides every background. Focus then reveals the chosen one, restarts its animation,
 * sets the percent colour and shifts the message horizontally. Setting Data localizes the
 * configured text without arguments.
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
  public class PositiveMessage : Message
  {
    public MovieClip content;
    public MovieClip percent;
    public MovieClip backgroundHealth;
    public MovieClip backgroundDamage;
    public MovieClip backgroundAgility;
    private PositiveMessage.MessageBackground messageBackground;
    private readonly LocalizedTextBox _message;
    private readonly TextBox _percent;

    public PositiveMessage(PositiveMessage.MessageBackground messageBackground)
    {
      _message = new LocalizedTextBox(content.GetChildByName("message") as Textfield, (TextBox.Format) null);
      _percent = new TextBox(percent.GetChildByName("textfield") as Textfield, (TextBox.Format) null);
      backgroundAgility.AddStops(false);
      backgroundDamage.AddStops(false);
      backgroundHealth.AddStops(false);
      // All backgrounds start hidden so that only the one picked in Focus appears.
      backgroundAgility.Visible = false;
      backgroundHealth.Visible = false;
      backgroundDamage.Visible = false;
      this.messageBackground = messageBackground;
    }

    public override void Focus()
    {
      base.Focus();
      // All matches no case, so focusing it shows no background and leaves X and the percent
      // colour as they were.
      switch (this.messageBackground)
      {
        case PositiveMessage.MessageBackground.Health:
          backgroundHealth.GotoAndPlay("anim_start");
          backgroundHealth.Visible = true;
          _percent.Color = 5767004U;
          // Health sits at X 65, while Damage and Agility both use 40.
          X = 65f;
          break;
        case PositiveMessage.MessageBackground.Damage:
          backgroundDamage.GotoAndPlay("anim_start");
          backgroundDamage.Visible = true;
          _percent.Color = 16730357U;
          X = 40f;
          break;
        case PositiveMessage.MessageBackground.Agility:
          backgroundAgility.GotoAndPlay("anim_start");
          backgroundAgility.Visible = true;
          _percent.Color = 4763647U;
          X = 40f;
          break;
      }
    }

    public override MessageData Data
    {
      set
      {
        base.Data = value;
        // Null data or a null config leaves the previous text in place after the base has stored
        // the value.
        if (value?.Config == null)
          return;
        _message.Text = new LocId(value.Config.m_text).GetLocalizedString();
      }
    }

    public override float Height => content.Height * ScaleY;

    /// <summary>
    /// Chooses which background Focus reveals; the field holding it is set only in the constructor.
    /// </summary>
    public enum MessageBackground
    {
      Health,
      Damage,
      Agility,
      All,
    }
  }
}
