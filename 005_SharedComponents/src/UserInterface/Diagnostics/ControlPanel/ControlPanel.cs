using Ixtarex.Casper.Input;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Reflection;
using Ixtarex.Casper.Reflection.Controls;
using Ixtarex.Engine;
using Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Util;
using System;
using System.Linq;
using Component = Ixtarex.Engine.Component;

namespace SharedComponents.UserInterface.Diagnostics.ControlPanel
{
    public partial class ControlPanel : Menu
    {
        // Static related data.
        private static ControlPanel _instance;

        // Reflection related data
        private readonly ReflectionData _debugData;

        // Display related data.
        private readonly MovieClip _background;
        private readonly TextBox _textInput;
        private readonly ControlsList _list;
        
        // Filtering related data.
        private string _currentFilter;

        /// <summary>
        /// Gets the single debug menu instance, creating it when needed.
        /// </summary>
        public static ControlPanel Instance
        {
            // Single shared instance, created lazily here or by AddTo and AttachTo.
            get
            {
                if (_instance == null)
                {
                    _instance = new ControlPanel();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Remove debug menu from display.
        /// </summary>
        public static void Remove()
        {
            if (_instance != null)
            {
                _instance.Hide();
            }
        }

        /// <summary>
        /// Add debug menu to display on the supplied container with a custom menu stack.
        /// If target container is removed from stage, the debug menu will be removed.
        /// </summary>
        /// <param name="container"> Display object where the debugging menu will be added to. </param>
        /// <param name="menuStack"> The menu stack to manage show and hiding of the debug menu. </param>
        public static void AddTo(DisplayObjectContainer container, MenuStack menuStack)
        {
            if (_instance == null)
            {
                _instance = new ControlPanel();
            }
            else
            {
                // An existing panel is hidden before it is pushed again, so it is not shown twice.
                Remove();
            }

            menuStack.Push(_instance);
            _instance.Init(container);
        }

        /// <summary>
        /// Add debug menu to display on the supplied SWF component with a custom menu stack.
        /// If SWF component is removed from stage, the debug menu will be removed.
        /// Touch has to be enabled on the SWF component for the user to be able to interact with debug menu.
        /// </summary>
        /// <param name="swfComponent"> SWF component that holds a loaded SWF. </param>
        /// <param name="menuStack"> The menu stack to manage show and hiding of the debug menu. </param>
        public static void AddTo(SWFComponent swfComponent, MenuStack menuStack)
        {
            AddTo(swfComponent.RootContainer, menuStack);
        }

        /// <summary>
        /// Add debug menu to display and handle toggling visibility with a single key or tap sequence.
        /// A single key or tap sequence is never used, also touch input can never be enabled again.
        /// </summary>
        /// <param name="swfComponent"> SWF component thath holds a loaded SWF. </param>
        /// <param name="toggleKey"> Key to toggle visibility. </param>
        /// <param name="tapSequence"> Input sequence to toggle visibility. </param>
        public static void AttachTo(
            SWFComponent swfComponent,
            Key? toggleKey = null,
            string tapSequence = null)
        {
            KeyListener keyListener = Component.GetKeyListener();
            TouchInputComponent touchComponent = null;
            // Without a key listener the toggle key and sequence are stored, but no toggle is
            // registered.
            bool canToggle = keyListener != null;

            if (DebugComponent.MenuStack == null)
            {   // Create a menu stack if it is null
                DebugComponent.MenuStack = Engine_Globals.AddComponent<MenuStack>();
            }

            // Add debug menu to display if swf is not on headless mode
            if (!swfComponent.HeadlessMode)
            {
                // In headless mode nothing is added to display, so _instance may still be null in
                // the branches below.
                AddTo(swfComponent, DebugComponent.MenuStack);
            }

            if (toggleKey != null)
            {
                (_instance ?? (_instance = new ControlPanel())).ToggleVisibilityKey = toggleKey.Value;
                if (canToggle)
                {
                    keyListener.AddOnKeyDown(toggleKey.Value, _instance.ToggleVisibilityOnKey);
                }
            }

            if (!String.IsNullOrEmpty(tapSequence))
            {   // Set a input sequence as toggle if a tapSequence is provided
                (_instance ?? (_instance = new ControlPanel())).ToggleVisibilityInputSequence = tapSequence;
                if (canToggle)
                {
                    keyListener.AddOnTapSequence(tapSequence, (_instance ?? (_instance = new ControlPanel())).ToggleVisibilityOnKey);
                }
            }

            // Touch is enabled only when the root container had mouse input off.
            if (swfComponent.RootContainer.mouseEnabled == false)
            {   // Enable touch input if it is disabled
                swfComponent.RootContainer.mouseEnabled = true;
                swfComponent.RootContainer.mouseChildren = true;

                touchComponent = Component.GetTouchInput();
                (_instance ?? (_instance = new ControlPanel()))._touchEnabled = true;
                if (touchComponent != null)
                {
                    touchComponent.canListenAll = true;
                }
            }
        }

        /// <summary>
        /// Create and initialize the debug menu.
        /// </summary>
        public ControlPanel()
            : base("ControlPanel", false)
        {
            _background = GetAsset<MovieClip>("background");
            _textInput = GetAsset<TextBox>("filterText");

            ControlsList controlsList = new ControlsList();
            // Places the list directly below the filter box.
            controlsList.y = _textInput.y + _textInput.height;
            controlsList.onInputAction = delegate
            {
                if (controlsList.scrollPane != null)
                {
                    // Stops any scroll tween when a control takes input.
                    controlsList.scrollPane.Controller.isTweening = false;
                }
            };

            ScrollPane scrollPane = GetAsset<ScrollPane>("scrollpane");
            scrollPane.Controller = controlsList.CreateController() as ScrollPaneController;
            // Keeps a scroll pane that CreateController already set, and assigns this one only
            // when none is set.
            if (controlsList.scrollPane == null)
            {
                controlsList.scrollPane = scrollPane;
            }

            scrollPane.addChild(controlsList);

            _list = controlsList;
            _textInput.inputAction = OnFilterChanged;

            // Starts empty. UpdateItems refills it through GetReflectionData each time.
            _debugData = ReflectionUtil.GetReflectionData(new object[0]);
            _showMenu = false;
        }

        /// <summary>
        /// Change language text.
        /// </summary>
        public override void SetLanguage()
        {
            UpdateItems();
        }

        /// <summary>
        /// Show the debug menu.
        /// </summary>
        /// <param name="previousMenu"></param>
        protected override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);
            _bgVisible = false;
            _visible = true;
            _showInList = true;
            // Registrations are keyed by GetType(). Hide removes them with the same key, so a
            // subclass keeps its own entries.
            Input.RegisterTouchComponent(Get<TouchInputComponent>(), 2000, GetType());
            Input.RegisterObjectWheelListener(new Input.delObjectInput(delegate(
                object temp, ref Input.e_TouchEventType touchType, ref object touch,
                ImInputManager.IMTouchState touchState, ref WEPoint pos)
            {
                return updateItemDrag(touchState.x, touchState.y, pos.x, pos.y);
            }), GetType());

            // Send tap event to controls list
            Input.RegisterObjectTouchListener(new Input.delObjectInput(delegate(
                object temp, ref Input.e_TouchEventType touchType, ref object touch, 
                ImInputManager.IMTouchState touchState, ref WEPoint pos)
            {
                // A warning row counts as clicked only when the list was pressed and the pointer
                // moved less than 10 units. The squared distance is compared with 100.
                if (_list.wasPressed 
                && _list._ltype == ControlsList.LogType.Warning 
                && (_list._vPosLastClick - _list._mousePos).sqrMagnitude < 100f)
                    {
                        _list.WarningClick();
                        return true;
                    }

                    return false;
                }), GetType());
            
            Input.RegisterKeyListener(Input.instance.rootChecker, new Input.delOnKeyCheck(
                delegate (string key, ref Input.e_TouchEventType type)
                {
                    if (type != Input.e_TouchEventType.ETET_KeyUp 
                        && type != Input.e_TouchEventType.ETET_KeyPress)
                    {
                        return false;
                    }

                    // Consumes either root back key and clears the rootCheckerWE press state.
                    if (key == Input.instance.rootChecker.key
                        || key == Input.instance.rootCheckerWE.key)
                    {
                        Input.instance.rootCheckerWE.pressStart = false;
                        Input.instance.rootCheckerWE.wasPressed = false;
                        return true;
                    }

                    return false;
                }), GetType());
        }

        /// <summary>
        /// Hide the debug menu.
        /// </summary>
        /// <param name="nextMenu"></param>
        protected override void Hide(Type nextMenu = null)
        {
            base.Hide();
            Input.UnregisterObjectWheel(GetType());
            _visible = false;
            _showInList = false;
            Input.UnregisterTouchComponent(Get<TouchInputComponent>(), GetType());
        }

        /// <summary>
        /// Respond to resize event. Resize debug menu accordingly.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="widthDifference"></param>
        /// <param name="heightDifference"></param>
        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            float x = (-widthDifference)
                + (VirtualKeyboardManager.deltaPos.x / RescaleSizeV);

            posx = x;
            _background.x = x;
            // Example: width 1280 and widthDifference -40 give background 1240, text box 1190,
            // scroll pane 1188 and list 1170.
            _background.width = (width - Math.Abs(widthDifference));
            _textInput.width = (_background.width - 50f);

            // The scroll pane is looked up again on every resize rather than kept in a field.
            ScrollPane scrollPane = GetAsset<ScrollPane>("scrollpane");
            scrollPane.width = (_background.width - 52f);
            // Example: height 720 and a 40-high text box give 628.
            scrollPane.height = ((height - _textInput.height) - 52f);

            _list.width = (_background.width - 70f);
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            UpdateItems();
            base.OnAddedToStage(sender, e);
        }

        /// <summary>
        /// Categorize all reflection data found in the player and filter according to the filter text.
        /// </summary>
        private void UpdateItems()
        {
            _list.Clear();
            // OrderBy is stable, so items within one type keep the order FilterItems returned.
            // Types with the same Name but different namespaces share one group.
            IOrderedEnumerable<ReflectionData.Item> items 
                = ReflectionUtil.FilterItems(ReflectionUtil.GetReflectionData(_debugData), _currentFilter).OrderBy(item => item.DeclaringType.Name);
            
            // Starting empty makes the first item always get a category header.
            string declaringType = "";
            foreach (ReflectionData.Item item in items)
            {
                if (item.DeclaringType.Name != declaringType)
                {
                    declaringType = item.DeclaringType.Name;
                    _list.Add(new Category(declaringType));
                }

                _list.Add(item);
            }
        }

        /// <summary>
        /// Change filter text.
        /// </summary>
        /// <param name="text"> The new filter text. </param>
        private void OnFilterChanged(string text)
        {
            if (_currentFilter != text)
            {
                // Stored before rebuilding, because UpdateItems filters with _currentFilter.
                // Unchanged text does not rebuild.
                _currentFilter = text;
                UpdateItems();
            }
        }

        private void CheckMenuStack()
        {
            if (_instance == null)
            {
                return;
            }

            if (_instance != null)
            {
                MenuStack menu = MenuStack.instance;
                if (menu == null)
                {
                    return;
                }

                UBFOpts.Filters = _background.filters;

                SWFComponent gamecomp = Component.Get<SWFComponent>();
                // Re-adds the panel to the global menu stack, then goes back.
                AddTo(gamecomp, menu);
                back();
            }

            ScrollPane.s_SharedController.Remember();
        }
    }
}
