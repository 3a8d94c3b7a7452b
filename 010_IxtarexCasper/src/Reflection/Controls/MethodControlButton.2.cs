/*
 * Turns a reflected method into a tappable button that calls it, with an input field for each
 * parameter when every parameter type is supported. The constructor checks each parameter type. If
 * all of them are numbers, bool, string or enums, it builds a vertical list of matching controls
 * in parameter order and hangs it below the button area. On stage, a tap on the button reads the
 * controls back in the same order into an argument array and invokes the method, and taps inside
 * the list are stopped so that editing a field does not call the method. A method with an
 * unsupported parameter type gets no list, and its button is disabled.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;

namespace Ixtarex.Casper.Reflection.Controls
{
    internal class MethodControlButton : ControlButton
    {
        private readonly ReflectionData.MethodItem _methodItem;
        private readonly DisplayList<DisplayObject> _list;
        /// <summary>
        /// False once any parameter has a type outside the supported set. It is applied to Enabled
        /// on every add to the stage.
        /// </summary>
        private readonly bool _controlCompatible;

        public MethodControlButton(ReflectionData.MethodItem methodItem, float width = 200, int fontSize = 20)
            : base (fontSize)
        {
            _methodItem = methodItem;

            // The " (...)" suffix is appended for every method, whether or not it takes
            // parameters.
            Label = methodItem.Name + " (...)";

            ParameterInfo[] parameterInfo = _methodItem.MethodInfo.GetParameters();
            Type[] parameterTypes = new Type[parameterInfo.Length];

            _controlCompatible = true;

            for (int i = 0; i < parameterInfo.Length; i++)
            {
                parameterTypes[i] = parameterInfo[i].ParameterType;

                // The accepted types are the eight numeric types NumberControl parses, bool,
                // string and any enum. A single unsupported parameter, such as a DateTime, makes
                // the whole method incompatible.
                if (parameterTypes[i] != typeof(float) &&
                    parameterTypes[i] != typeof(double) &&
                    parameterTypes[i] != typeof(short) &&
                    parameterTypes[i] != typeof(ushort) &&
                    parameterTypes[i] != typeof(int) &&
                    parameterTypes[i] != typeof(uint) &&
                    parameterTypes[i] != typeof(long) &&
                    parameterTypes[i] != typeof(ulong) &&
                    parameterTypes[i] != typeof(bool) &&
                    parameterTypes[i] != typeof(string) &&
                    !parameterTypes[i].IsEnum)
                {
                    _controlCompatible = false;
                }
            }

            // A parameterless method stays compatible but gets no list, so _list stays null and
            // InvokeMethod passes null arguments.
            if (_controlCompatible && parameterTypes.Length > 0)
            {
                MouseChildren = true;

                _list = new DisplayList<DisplayObject>(DisplayList<DisplayObject>.Direction.Vertical);

                // Controls are added in parameter order, which is what lets InvokeMethod map list
                // item i to argument i.
                foreach (Type type in parameterTypes)
                {
                    if (type == typeof(float) ||
                        type == typeof(double) ||
                        type == typeof(short) ||
                        type == typeof(ushort) ||
                        type == typeof(int) ||
                        type == typeof(uint) ||
                        type == typeof(long) ||
                        type == typeof(ulong))
                    {
                        // No range attribute is passed, so any value that parses as the type is
                        // accepted.
                        NumberControl control = new NumberControl(type, null, fontSize);
                        control.Width = width;
                        // Each field takes the button's base height, before height is raised
                        // below.
                        control.Height = height;

                        _list.AddItem(control);
                    }

                    if (type == typeof(bool))
                    {
                        BoolControl control = new BoolControl(fontSize);
                        control.Width = width;
                        control.Height = height;

                        _list.AddItem(control);
                    }
                    else if (type == typeof(string))
                    {
                        StringControl control = new StringControl(fontSize);
                        control.Width = width;
                        control.Height = height;

                        _list.AddItem(control);
                    }
                    else if (type.IsEnum)
                    {
                        EnumControl control = new EnumControl(type, fontSize);
                        control.Width = width;
                        control.Height = height;

                        _list.AddItem(control);
                    }
                }

                AddChildAt(_list, GetChildIndex(label));
                _list.Refresh();
                // The list starts at the old height, so it sits directly under the original button
                // area, and the button then grows by the list's height.
                _list.Y = height;
                height += _list.Height;
            }

            this.width = width;
        }

        protected override void OnAddedToStage(object sender, System.EventArgs e)
        {
            base.OnAddedToStage(sender, e);
            
            TouchTap += InvokeMethod;

            if (_list != null)
            {
                _list.TouchTap += StopPropagation;
            }

            // The button of an incompatible method is disabled, not hidden.
            Enabled = _controlCompatible;
        }

        protected override void OnRemovedFromStage(object sender, System.EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);

            TouchTap -= InvokeMethod;

            if (_list != null)
            {
                _list.TouchTap -= StopPropagation;
            }
        }

        private void InvokeMethod(object sender, TouchEventArgs touchevent)
        {
            // args stays null when there is no list or the list is empty, which is how
            // parameterless methods are called.
            object[] args = null;

            if (_list != null && _list.NumItems > 0)
            {                
                args = new object[_list.NumItems];

                for (int i = 0; i < _list.NumItems; i++)
                {
                    if (_list.ItemAt(i) is NumberControl)
                    {
                        // NumberControl yields its last accepted value, not the current text, so a
                        // field whose text was rejected still passes the earlier number.
                        args[i] = (_list.ItemAt(i) as NumberControl)?.Value;
                    }
                    else if (_list.ItemAt(i) is BoolControl)
                    {
                        args[i] = (_list.ItemAt(i) as BoolControl)?.Value;
                    }
                    else if (_list.ItemAt(i) is StringControl)
                    {
                        args[i] = (_list.ItemAt(i) as StringControl)?.Value;
                    }
                    else if (_list.ItemAt(i) is EnumControl)
                    {
                        args[i] = (_list.ItemAt(i) as EnumControl)?.Value;
                    }
                }
            }

            // The array holds one entry per parameter, in declaration order.
            _methodItem.Invoke(args);
        }

        private void StopPropagation(object sender, TouchEventArgs e)
        {
            e.StopPropaggation();
        }
    }
} // Ixtarex.Casper.Reflection.Controls
