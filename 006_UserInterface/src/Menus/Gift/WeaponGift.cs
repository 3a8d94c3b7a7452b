/*
 * A gift entry that shows a weapon card and a check box. SetTask clears the card's selection,
 * loads the weapon data into the card, and then hands complete and animate to the inherited
 * PlayCheckBoxAnimation. Through IFastAccess the card is token 1. kr falls back to
 * Gift.__ExpandFastAccessData with level+1 for keys it does not own.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Gestures;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.Components;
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
  public class WeaponGift : Gift, IFastAccess
  {
    public CardButton card;
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public void SetTask(CardData weapon, bool complete, bool animate)
    {
      // Selected is reset before SetData, so a card reused for a new task does not keep the
      // previous selection.
      this.card.Selected = false;
      this.card.SetData(weapon);
      this.PlayCheckBoxAnimation(complete, animate);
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
            // The cast throws InvalidCastException unless value is a CardButton or null.
            this.card = (CardButton) value;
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
            fastValue = (object) this.card;
            break;
          default:
            throw new FastAccessException(token);
        }
      }
      return fastValue;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected static int kr(FastTokenKey fastTokenKey, int level)
    {
      if (WeaponGift.__FastAccessMap == null)
        WeaponGift.__FastAccessMap = new Dictionary<FastTokenKey, int>(1)
        {
          [new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Gift.WeaponGift", "card")] = 1
        };
      int num;
      // On a hit, card (1) requested at level 1 gives 1 | 0x1000000 = 16777217. On a miss, Gift's
      // lookup resolves the key one level deeper.
      if (!WeaponGift.__FastAccessMap.TryGetValue(fastTokenKey, out num))
        num = Gift.__ExpandFastAccessData(fastTokenKey, level + 1);
      else
        num |= level << 24 /*0x18*/;
      return num;
    }
  }
}
