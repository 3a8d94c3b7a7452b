/*
 * HUD message that shows localized text from MessageData over one of four animated backgrounds,
 * chosen by the PositiveMessage.MessageBackground value given at construction. The constructor
 * hides every background, Focus shows and starts the matching one, and the Data setter updates the
 * text. Height is taken from the content clip. The IFastAccess members map the fields and the Data
 * and Height properties to tokens 1 to 9, and pass deeper levels to Message.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Extensions;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using SharedComponents.UserInterface.Utils;
using BridgeTypes;

namespace UserInterface.Shared.Hud
{
	public class MaxMessage : Message, IFastAccess
	{
		public MovieClip content;
		public MovieClip backgroundHealth;
		public MovieClip backgroundDamage;
		public MovieClip backgroundAgility;
		public MovieClip backgroundAll;

        private PositiveMessage.MessageBackground messageBackground;
        private LocalizedTextBox _message;

		private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

		/// <summary>
		/// content and the four background clips must already be assigned when this body runs,
		/// because it uses them without null checks.
		/// </summary>
		public MaxMessage(PositiveMessage.MessageBackground messageBackground)
		{
            _message = new LocalizedTextBox(this.content.GetChildByName("message") as Ixtarex.Engine.UI.Flash.Text.Textfield);

			// Each background gets AddStops(false) and is then hidden; Focus later reveals only
			// the one that messageBackground selects.
			this.backgroundAgility.AddStops(false);
			this.backgroundDamage.AddStops(false);
			this.backgroundHealth.AddStops(false);
			this.backgroundAll.AddStops(false);

			this.backgroundAgility.Visible = false;
			this.backgroundHealth.Visible = false;
			this.backgroundDamage.Visible = false;
			this.backgroundAll.Visible = false;

			this.messageBackground = messageBackground;
		}

		/// <summary>
		/// Runs the base focus first, then shows the matching background and plays it from its
		/// "anim_start" label. A value outside the four listed cases leaves every background
		/// hidden.
		/// </summary>
		public override void Focus()
		{
			base.Focus();

			switch (this.messageBackground)
			{
				case PositiveMessage.MessageBackground.Agility:
					this.backgroundAgility.GotoAndPlay("anim_start");
					this.backgroundAgility.Visible = true;
					break;
				case PositiveMessage.MessageBackground.Health:
					this.backgroundHealth.GotoAndPlay("anim_start");
					this.backgroundHealth.Visible = true;
					break;
				case PositiveMessage.MessageBackground.Damage:
					this.backgroundDamage.GotoAndPlay("anim_start");
					this.backgroundDamage.Visible = true;
					break;
				case PositiveMessage.MessageBackground.All:
					this.backgroundAll.GotoAndPlay("anim_start");
					this.backgroundAll.Visible = true;
					break;
			}
		}

        public override MessageData Data
        {
            set
            {
                // The base receives every value, including null. The text changes only when both
                // value and its Config are non-null; otherwise the previous text stays.
                base.Data = value;
                if (value?.Config != null)
                {
                    _message.Text = new LocId(value.Config.m_text).GetLocalizedString();
                }
            }
        }

		/// <summary>
		/// Measures the content clip rather than the whole message, scaled vertically: a content
		/// height of 50 with ScaleY 2 gives 100.
		/// </summary>
		public override float Height { get { return this.content.Height * ScaleY; } }

        #region IFastAccess
        // implements IFastAccess.SetFastValue, calls SetFastValue with the first free level */
        void IFastAccess.SetFastValue(int token, int level, object value)
		{
            // Level 0 tokens belong to this class; higher levels go to Message with one level
            // removed.
            if (level > 0)
				base.SetFastValue(token, level - 1, value);
			else
			{
				switch (token)
				{
					// Height has only a getter, so its token is accepted and dropped.
					case 9:
						break;
					case 1:
						this.content = (MovieClip)value;
						break;
					case 2:
						this.backgroundHealth = (MovieClip)value;
						break;
					case 3:
						this.backgroundDamage = (MovieClip)value;
						break;
					case 4:
						this.backgroundAgility = (MovieClip)value;
						break;
					case 5:
						this.backgroundAll = (MovieClip)value;
						break;
					case 6:
						this.messageBackground = (PositiveMessage.MessageBackground)value;
						break;
					case 7:
						this._message = (LocalizedTextBox)value;
						break;
					// Goes through the Data setter, so the message text is refreshed as well.
					case 8:
						this.Data = (MessageData)value;
						break;

					default : throw new FastAccessException(token);
				}
			}
		}

		// implements IFastAccess.GetFastValue, calls GetFastValue with the first free level */
		object IFastAccess.GetFastValue(int token, int level)
		{
			if (level > 0)
				return (base.GetFastValue(token, level - 1));
			else
			{
				switch (token)
				{
					// The Data token breaks out of the switch, so reading it returns the null
					// below.
					case 8 : break;
					case 1 : return (this.content);
					case 2 : return (this.backgroundHealth);
					case 3 : return (this.backgroundDamage);
					case 4 : return (this.backgroundAgility);
					case 5 : return (this.backgroundAll);
					case 6 : return (this.messageBackground);
					case 7 : return (this._message);
					case 9 : return (this.Height);
					default : throw new FastAccessException(token);
				}
			}
			return null;
		}

		/* Returns the token that maps the specified field. */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		new protected static int __ExpandFastAccessData(Ixtarex.Aspects.FastTokenKey fastTokenKey, int level)
		{
			int token;

			if (__FastAccessMap == null)
				__FastAccessMap = new System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int>() {
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Hud.MaxMessage", "content")] = 1,
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Hud.MaxMessage", "backgroundHealth")] = 2,
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Hud.MaxMessage", "backgroundDamage")] = 3,
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Hud.MaxMessage", "backgroundAgility")] = 4,
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Hud.MaxMessage", "backgroundAll")] = 5,
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Hud.MaxMessage", "messageBackground")] = 6,
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Hud.MaxMessage", "_message")] = 7,
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Hud.MaxMessage", "Data")] = 8,
					[new Ixtarex.Aspects.FastTokenKey("[UserInterface.dll]UserInterface.Shared.Hud.MaxMessage", "Height")] = 9
				};

			// A name this class does not map is resolved by Message one level deeper; a mapped
			// name such as Height at level 0 gives its own token, 9.
			if (!__FastAccessMap.TryGetValue(fastTokenKey, out token))
				token = Message.__ExpandFastAccessData(fastTokenKey, level + 1);
			else
				token |= (level << 24);

			return (token);
		}

		#endregion
	}
}
