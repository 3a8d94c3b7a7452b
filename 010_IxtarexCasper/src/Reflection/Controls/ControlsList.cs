/*
 * Builds a spaced list of editor rows from a list of reflected members. Each supported property
 * becomes a typed control row and each method becomes a button row, and Update pulls current
 * property values back into the rows. The confirmation mode, row width and font size given at
 * construction are passed on to the rows that SetItems creates. SetItems and Clear both empty the
 * list first and refresh the layout once after all their changes.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Casper.Reflection.Controls
{
    public class ControlsList : DisplayList<Engine.UI.Flash.Display.DisplayObject>
    {
        private readonly bool _waitForConfirmation;
        private readonly float _controlsWidth;
        private readonly int _fontSize;

        /// <summary>
        /// Rows are separated by 20 pixels.
        /// </summary>
        public ControlsList(Direction direction, bool waitForConfirmation = true, float controlsWidth = 200.0f, int fontSize = 20) : base(direction, new Config { Spacing = 20 })
        {
            _waitForConfirmation = waitForConfirmation;
            _controlsWidth = controlsWidth;
            _fontSize = fontSize;
        }

        /// <summary>
        /// Replaces all rows: the existing ones are popped one by one, then one row is added per
        /// supported item in list order, and the layout is refreshed once at the end. Properties of
        /// other types, and items that are neither properties nor methods, get no row.
        /// </summary>
        public void SetItems(List<ReflectionData.Item> list)
        {
            while(NumItems > 0) PopItem(false);

            foreach(var item in list)
            {
                var propertyItem = item as ReflectionData.PropertyItem;
                if (propertyItem != null)
                {
                    var propertyInfo = propertyItem;
                    if(propertyInfo.PropertyInfo.PropertyType == typeof(bool))
                    {
                        var button = new BoolControlButton(propertyInfo, _waitForConfirmation, _controlsWidth, _fontSize);
                        AddItem(button, false);
                    }
                    // A bool property also enters this chain but matches none of its types, so it
                    // still gets only the row added above.
                    if(propertyInfo.PropertyInfo.PropertyType == typeof(string))
                    {
                        var button = new StringControlButton(propertyInfo, _waitForConfirmation, _controlsWidth, _fontSize);
                        AddItem(button, false);
                    }
                    else if(propertyInfo.PropertyInfo.PropertyType.IsEnum)
                    {
                        var button = new EnumControlButton(propertyInfo, _waitForConfirmation, _controlsWidth, _fontSize);
                        AddItem(button, false);
                    }
                    else if(propertyInfo.PropertyInfo.PropertyType == typeof(float) || propertyInfo.PropertyInfo.PropertyType == typeof(double) ||
                        propertyInfo.PropertyInfo.PropertyType == typeof(Int16) || propertyInfo.PropertyInfo.PropertyType == typeof(UInt16) ||
                        propertyInfo.PropertyInfo.PropertyType == typeof(Int32) || propertyInfo.PropertyInfo.PropertyType == typeof(UInt32) ||
                        propertyInfo.PropertyInfo.PropertyType == typeof(Int64) || propertyInfo.PropertyInfo.PropertyType == typeof(UInt64))
                    {
                        // This branch covers float, double, and 16-, 32- and 64-bit signed and
                        // unsigned integers; byte, decimal and other types get no row.
                        var button = new NumberControlButton(propertyInfo, _waitForConfirmation, _controlsWidth, _fontSize);
                        AddItem(button, false);
                    }
                }
                else if (item is ReflectionData.MethodItem methodItem)
                {
                    // Method rows take no confirmation flag.
                    var button = new MethodControlButton(methodItem, _controlsWidth, _fontSize);
                    AddItem(button, false);
                }
            }

            Refresh();
        }

        /// <summary>
        /// Refreshes every property row from its bound property; method rows and other children are
        /// left as they are.
        /// </summary>
        public void Update()
        {
            foreach(DisplayObject child in Items)
            {
                (child as BoolControlButton)?.Update();
                (child as EnumControlButton)?.Update();
                (child as StringControlButton)?.Update();
                (child as NumberControlButton)?.Update();
            }
        }

        public void Clear()
        {
            while (NumItems > 0) PopItem(false);
            // Re-lays out the list once it is empty.
            Refresh();
        }
    }

}
