/*
 * Keeps a display list of DisclaimerText items, one per LocId. The constructor takes its margins
 * from the first child already in the layout, if that child is a DisclaimerText, and then strips
 * every child so the list starts empty. SetItems grows or shrinks the item count to match the data
 * and reuses existing items. SetTextWidth fits every current item between the left and right
 * margins.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using SharedComponents;

#nullable disable
namespace UserInterface.Menus.Disclaimer
{
  public class DisclaimerList : DisplayList<DisclaimerText>, IFastAccess
  {
    private static Dictionary<FastTokenKey, int> __FastAccessMap;

    public DisclaimerList()
      : base(0, (Config) null)
    {
      // The template child supplies the layout. Its X is used for both the left and right margins,
      // its Y for both the top and bottom margins, and items are spaced 50 apart. If the first
      // child is missing or is another type, the null configuration passed to base is kept.
      DisclaimerText child = this.NumChildren > 0 && this.GetChildAt(0) is DisclaimerText ? (DisclaimerText) this.GetChildAt(0) : (DisclaimerText) null;
      if ((object) child != null)
      {
        child.Parent.RemoveChild((DisplayObject) child);
        this.SetConfiguration(new Config()
        {
          MarginLeft = new float?(child.X),
          MarginRight = new float?(child.X),
          MarginTop = new float?(child.Y),
          MarginBottom = new float?(child.Y),
          Spacing = new float?(50f)
        });
      }
      // This also removes any children after the template, so NumItems starts at 0.
      while (this.NumChildren > 0)
        this.RemoveChildAt(0);
    }

    public void SetItems(List<LocId> data)
    {
      // Pops items until there are no more than data.Count. For example, 5 items and 3 LocIds pops
      // 2. A null list throws NullReferenceException.
      for (;
      this.NumItems > data.Count;
      this.PopItem(false))
        ;
      while (this.NumItems < data.Count)
      {
        // New items do not get the width from an earlier SetTextWidth call, so call it again after
        // SetItems adds items.
        DisclaimerText disclaimerText = new DisclaimerText();
        this.AddItem(disclaimerText, false);
      }
      // Every item, old or new, receives its LocId, and the layout is refreshed once after all of
      // them are set.
      for (int index = 0; index < data.Count; ++index)
        this.ItemAt(index).SetData(data[index]);
      this.Refresh();
    }

    public void SetTextWidth(float value)
    {
      for (int index = 0; index < this.NumItems; ++index)
        this.ItemAt(index).Width = value - this.MarginLeft - this.MarginRight;
      this.Refresh();
    }

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
      if (level != 0)
        return;
      int num = token;
    }

    object IFastAccess.GetFastValue(int token, int level)
    {
      int num;
      object fastValue = (object) null;
      if (level != 0)
      {
      }
      else
        num = token;
      return fastValue;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    protected static int la(FastTokenKey fastTokenKey, int level)
    {
      if (DisclaimerList.__FastAccessMap == null)
        DisclaimerList.__FastAccessMap = new Dictionary<FastTokenKey, int>(0);
      int num;
      if (!DisclaimerList.__FastAccessMap.TryGetValue(fastTokenKey, out num))
      {
      }
      num |= level << 24 /*0x18*/;
      return num;
    }
  }
}
