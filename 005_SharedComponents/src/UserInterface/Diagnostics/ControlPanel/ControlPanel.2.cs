/*
 * A lazily created singleton menu lists every static inspectable reflection item, keeping those
 * whose name contains the typed text regardless of case, sorted by name. Static helpers push it
 * onto a MenuStack, pop it when it is on top, or attach a component to an SWF object that toggles
 * it by key or tap sequence. Show subscribes the hold and text handlers and rebuilds the list, and
 * Hide unsubscribes them, so the handlers are live only while the panel is shown. If the panel
 * reaches the stage with no MenuStack, Init builds one around its parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Reflection;
using Ixtarex.Casper.Reflection.Controls;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace SharedComponents.UserInterface.Diagnostics.ControlPanel
{
    public class ControlPanel : Menu
    {
        private static ControlPanel _instance;

        public static ControlPanel Instance
        {
            // The panel is created on first access, and every static helper reuses that one
            // instance.
            get { return _instance ?? (_instance = new ControlPanel()); }
        }

        public static void Remove()
        {
            // The panel pops only when the top menu's exact type is ControlPanel, so a subclass or
            // any other menu on top is left alone. Nothing happens when there is no stack or its
            // Top is null.
            if (Instance.MenuStack?.Top != null && Instance.MenuStack.Top.GetType() == typeof(ControlPanel))
            {
                Instance.MenuStack.Pop();
            }
        }

        public static void AddTo(DisplayObjectContainer container, MenuStack menuStack)
        {
            menuStack.RegisterMenuType(Instance.GetType(), container);
            menuStack.Push(Instance);
        }

        public static void AddTo(SWFComponent swfComponent, MenuStack menuStack)
        {
            AddTo(swfComponent.Stage, menuStack);
        }

        public static void AttachTo(SWFComponent swfComponent, InputManager.Key? toggleKey = null, string tapSequence = null)
        {
            // An existing ControlPanelComponent is reused and one is added only when absent, so
            // repeated calls do not stack components.
            var controlPanelCmp = swfComponent.GetComponent<ControlPanelComponent>() ?? swfComponent.GameObject.AddComponent<ControlPanelComponent>();

            // Only non-null arguments overwrite the component's settings, so earlier values
            // otherwise stay.
            if (toggleKey != null)
            {
                controlPanelCmp.ToggleKey = (InputManager.Key) toggleKey;
            }

            if (tapSequence != null)
            {
                controlPanelCmp.ToggleTapSequence = tapSequence;
            }
        }

        private readonly ReflectionData _debugData;
        private readonly MovieClip _background;
        private readonly TextBox _textInput;
        private readonly ControlsList _list;
        private string _currentFilter;


        public ControlPanel()
        {
            _currentFilter = string.Empty;
            // The data is fetched once here, and UpdateItems only filters these items without
            // fetching again.
            _debugData = ReflectionData.GetAllStaticInspectableData();

            _background = new MovieClip();
            // The fill is black at alpha 0x7f, roughly half opacity, drawn at the design size.
            // Resize later stretches it to the actual size.
            _background.Graphics.BeginFill(new Color32(0x00, 0x00, 0x00, 0x7f));
            _background.Graphics.DrawRect(0, 0, DesignSize.Width, DesignSize.Height);
            _background.Graphics.EndFill();
            AddChild(_background);

            _textInput = new TextBox(new TextBox.Format
            {
                HeightAdjustment = TextBox.AdjustmentType.FitToText,
                Leading = 2,
                Color = 0xffffff
            });
            _textInput.X = 20;
            _textInput.Y = 20;
            _textInput.Type = TextfieldType.INPUT;
            _textInput.BackgroundColor = 0xCC333333;
            AddChild(_textInput);

            _list = new ControlsList(ControlsList.Direction.Vertical);
            _list.X = _textInput.X;
            // The list sits 20 below the input's height as measured now, and this is the only
            // place its Y is set.
            _list.Y = _textInput.Y + _textInput.Height + 20;
            AddChild(_list);

            AddedToStage += Init;
        }

        public override void SetLanguage()
        {
            // Nothing to do for this class.
        }

        protected internal override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);
            TouchHold += OnHold;
            _textInput.TextInput += OnFilterChanged;
            UpdateItems();
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            base.Hide(nextMenu);
            TouchHold -= OnHold;
            _textInput.TextInput -= OnFilterChanged;
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            _background.Width = width;
            _background.Height = height;
            // This keeps a margin equal to X on both sides: with X at 20 and a width of 800, the
            // list is 760 wide.
            _list.Width = width - _list.X * 2;
        }

        private void Init(object sender, EventArgs e)
        {
            // The handler unsubscribes itself, so the check runs only on the first addition to a
            // stage.
            AddedToStage -= Init;

            // If the control panel was added to a fancy Flash file without a proper Menu Stack created,
            // this will make sure one is created.
            if (MenuStack == null)
            {
                var menuStack = new MenuStack();
                menuStack.RegisterMenuType(GetType(), Parent);
                menuStack.Push(this);
            }
        }

        private void UpdateItems()
        {
            // Both the name and the filter are lowercased and then searched ordinally. An empty
            // filter matches at index 0, so every item shows. For example, the filter "Vol"
            // matches "MasterVolume".
            var filteredItems = _debugData.Items.Where(item => item.Name.ToLower().IndexOf(_currentFilter.ToLower(), StringComparison.Ordinal) >= 0);
            var orderedItems = filteredItems.OrderBy(item => item.Name);

            var items = new List<ReflectionData.Item>(orderedItems);
            _list.SetItems(items);
        }

        private void OnFilterChanged(string text)
        {
            // The filter comes from the box's Text property rather than the event argument.
            _currentFilter = _textInput.Text;
            UpdateItems();
        }

        /// <summary>
        /// Pop removes whatever menu is on top of the stack, and nothing happens when there is no
        /// stack.
        /// </summary>
        private void OnHold(object sender, TouchEventArgs touchevent)
        {
            // Close the control panel when holding a touch over it.
            MenuStack?.Pop();
        }
    }
}
