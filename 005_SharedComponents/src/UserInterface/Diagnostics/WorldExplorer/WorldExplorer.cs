/*
 * Singleton reflection browser menu that lists members of target objects, grouped into category
 * buttons. AttachTo makes sure the shared MenuStack exists and AddTo pushes the instance onto it.
 * Adding to stage runs the private Init, which sets the font size, calls UpdateItems and adjusts
 * layout on 4:3 screens. _cachedReflectionData, keyed by target object, is the state every path
 * shares. UpdateItems and FilterItems merge freshly reflected items into it, AddMethod and
 * AddProperty append to it, and SelectItem reads one entry into the control list. Show registers
 * wheel, touch and key listeners under typeof(WorldExplorer); Hide unregisters the wheel listener
 * and touch component.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtarex.Casper.Input;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Reflection.Controls;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Util;
using Component = Ixtarex.Engine.Component;
using Reflection = Ixtarex.Casper.Reflection;

namespace SharedComponents.UserInterface.Diagnostics.WorldExplorer
{
    public partial class WorldExplorer : Menu
    {
        // Static related data.
        private const int FontSize = 20;
        /// <summary>
        /// The only instance; created lazily by Instance, AddTo and AttachTo, and reset to null by
        /// Destroy.
        /// </summary>
        private static WorldExplorer _instance;

        // Display related data.
        private readonly MovieClip _background;
        /// <summary>
        /// Control list taken from the control pane's "items" child; it shows the members of the
        /// selected category.
        /// </summary>
        private readonly ControlsList _controlList;
        /// <summary>
        /// The category pane scrolls horizontally and holds one CategoryItem per cached target; the
        /// control pane scrolls both ways.
        /// </summary>
        private readonly ScrollPane _categoryPane, _controlPane;
        private readonly TextBox _textInput;
        private readonly ControlButton _btnClose;

        // Filtering related data.
        private string _currentFilter;
        /// <summary>
        /// Working buffer created over an empty object array. UpdateItems and FilterItems refill
        /// it, merge it into the cache and empty it again through ClearData.
        /// </summary>
        private Reflection.ReflectionData _debugData;
        /// <summary>
        /// Text of the last selected category. OnTap uses it to reselect the same category after
        /// the list is rebuilt; it is null until the first selection.
        /// </summary>
        private string _selectedText;

        /// <summary>
        /// Set by AddTo, and passed back to AddTo by CheckMenuStack.
        /// </summary>
        private GameObject _targetGameObject;

        // Options.
        private bool _showOnlyInspectable;

        /// <summary>
        /// Constructed with both flags true and passed to every Sort call; the ordering setters
        /// change it and then rebuild the list.
        /// </summary>
        private readonly ReflectionComparer _comparer;

        /// <summary>
        /// A cache of all reflection data generated.
        /// </summary>
        private readonly Dictionary<object, Reflection.ReflectionData> _cachedReflectionData;

        /// <summary>
        /// Per-target items added by AddMethod and AddProperty. UpdateItems and FilterItems clear
        /// it, so entries last only until the next rebuild.
        /// </summary>
        private readonly Dictionary<object, Reflection.ReflectionData> _dynamicItems;

        /// <summary>
        /// Gets the single world explorer instance, creating it when needed.
        /// </summary>
        public static WorldExplorer Instance
        {
            get
            {
                // Created lazily on first access; Destroy sets the field back to null, so the next
                // access builds a fresh instance with empty caches.
                if (_instance == null)
                {
                    _instance = new WorldExplorer();
                }

                return _instance;
            }
        }


        /// <summary>
        /// Remove world explorer from display.
        /// </summary>
        public static void Remove()
        {
            if (_instance != null)
            {
                _instance.Hide();
                Input.UnregisterObjectWheel(typeof(WorldExplorer));
            }

            // Runs even when no instance exists.
            ScrollPane.s_SharedController.Remember();
        }

        /// <summary>
        /// Destroy the world explorer.
        /// </summary>
        public static void Destroy()
        {
            if (_instance != null)
            {
                // Cleanup runs before the reference is dropped; afterwards every cached and
                // dynamically added item is gone.
                _instance.Cleanup();
                _instance = null;
            }
        }

        /// <summary>
        /// Add world explorer to display on the supplied container with a custom menu stack.
        /// If target container is removed from stage, the world explorer will be removed.
        /// </summary>
        /// <param name="container"> Display object where the world explorer will be added to. </param>
        /// <param name="menuStack"> Play the "Close" sequence whenever the world explorer is closed. </param>
        public static void AddTo(DisplayObjectContainer container, MenuStack menuStack, GameObject targetGameObject = null)
        {
            if (_instance == null)
            {
                _instance = new WorldExplorer();
            }
            else
            {
                // An existing instance is hidden first, so AddTo on a shown explorer hides it and
                // pushes it again.
                Remove();
            }

            // Stored even when null, which clears a target left by an earlier AddTo.
            _instance._targetGameObject = targetGameObject;

            // Pushed before Init(container) runs; a null menuStack throws here.
            menuStack.Push(_instance);
            _instance.Init(container);
        }

        /// <summary>
        /// Add world explorer to display on the supplied SWF component with a custom menu stack.
        /// If SWF component is removed from stage, the world explorer will be removed.
        /// Touch has to be enabled on the SWF component for the user to be able to interact with world explorer.
        /// </summary>
        /// <param name="swfComponent"> SWF component that holds a loaded SWF. </param>
        /// <param name="menuStack"> Play the "Close" sequence whenever the world explorer is closed. </param>
        public static void AddTo(SWFComponent swfComponent, MenuStack menuStack, GameObject targetGameObject = null)
        {
            AddTo(swfComponent.RootContainer, menuStack, targetGameObject);
        }

        /// <summary>
        /// Add world explorer to display and handle toggling visibility with a single key or tap sequence.
        /// A single key or tap sequence is never used, also touch input can never be enabled again.
        /// </summary>
        /// <param name="swfComponent"> SWF component that holds a loaded SWF. </param>
        /// <param name="toggleKey"> Key to toggle visibility. </param>
        /// <param name="tapSequence"> Input sequence to toggle visibility. </param>
        public static void AttachTo(
             SWFComponent swfComponent,
             Key? toggleKey = null,
             string tapSequence = null)
        {
            // When the scene has no KeyListener, the toggle key and sequence are still stored on
            // the instance but are never bound.
            KeyListener keyListener = Component.GetKeyListener();
            TouchInputComponent touchComponent = null;
            bool canToggle = keyListener != null;

            // WorldExplorerComponent.MenuStack is the static inherited from DebugComponent, so
            // this is the same stack ControlPanel uses.
            if (WorldExplorerComponent.MenuStack == null)
            {   // Create a menu stack if it is null
                WorldExplorerComponent.MenuStack = Engine_Globals.AddComponent<MenuStack>();
            }

            // Add world explorer to display if swf is not on headless mode
            if (!swfComponent.HeadlessMode)
            {
                // In headless mode the explorer is not added to the display, but the blocks below
                // still create the instance when a key or sequence is given.
                AddTo(swfComponent, WorldExplorerComponent.MenuStack);
            }

            // Example: with a KeyListener present, passing a key stores it and binds it to
            // ToggleVisibilityOnKey; tapSequence stays null, so the sequence block is skipped.
            if (toggleKey != null)
            {
                (_instance ?? (_instance = new WorldExplorer())).ToggleVisibilityKey = toggleKey.Value;
                if (canToggle)
                {
                    keyListener.AddOnKeyDown(toggleKey.Value, _instance.ToggleVisibilityOnKey);
                }
            }

            // Null and empty sequences are both ignored.
            if (!String.IsNullOrEmpty(tapSequence))
            {   // Set a input sequence as toggle if a tapSequence is provided
                (_instance ?? (_instance = new WorldExplorer())).ToggleVisibilityInputSequence = tapSequence;
                if (canToggle)
                {
                    keyListener.AddOnTapSequence(tapSequence, _instance.ToggleVisibilityOnKey);
                }
            }

            // Touch is enabled only when the root container had mouse input off, and _touchEnabled
            // is set on the instance only in that case.
            if (swfComponent.RootContainer.mouseEnabled == false)
            {   // Enable touch input if it is disabled
                swfComponent.RootContainer.mouseEnabled = true;
                swfComponent.RootContainer.mouseChildren = true;

                touchComponent = Component.GetTouchInput();
                (_instance ?? (_instance = new WorldExplorer()))._touchEnabled = true;
                if (touchComponent != null)
                {
                    touchComponent.canListenAll = true;
                }
            }
        }

        public bool ShowOnlyInspectable
        {
            set { _showOnlyInspectable = value; }
        }

        public bool AutoSetPropertiesOnChange
        {
            set
            {
                // The value is kept in _inspectProperties and pushed into every PropertyControl
                // currently in _propertiesList; other entries are left alone.
                _inspectProperties = value;
                for (int i = _propertiesList.Count - 1; i >= 0; i--)
                {
                    if (_propertiesList[i] is Ixtarex.Casper.Reflection.Controls.PropertyControl propertyControl)
                    {
                        propertyControl.AutoSetPropertyOnChange = _inspectProperties;
                    }
                }
            }
        }

        public bool ShowMethodsBeforeProperties
        {
            set
            {
                // Changes the shared comparer and rebuilds the category list, so the new order
                // applies at once.
                if (_comparer != null)
                {
                    _comparer.ShowMethodsBeforeProperties = value;
                    UpdateItems();
                }
            }
        }

        public bool OrderAlphabetically
        {
            set
            {
                if (_comparer != null)
                {
                    _comparer.OrderAlphabetically = value;
                    UpdateItems();
                }
            }
        }

        /// <summary>
        /// Create and initialize the world explorer.
        /// </summary>
        public WorldExplorer()
            : base("WorldExplorer", false)
        {
            // Both ordering flags start true.
            _comparer = new ReflectionComparer(true, true);
            _cachedReflectionData = new Dictionary<object, Reflection.ReflectionData>();
            _dynamicItems = new Dictionary<object, Reflection.ReflectionData>();

            _background = GetAsset<MovieClip>("background");
            _categoryPane = GetAsset<ScrollPane>("panelCategory");
            _controlPane = GetAsset<ScrollPane>("panelControl");
            // The close button is the ControlButton120bg component on the background's
            // closeContainer child. If the lookup does not yield a ControlButton, the `as` gives
            // null and the tap registration below throws.
            _btnClose = Casper_Globals
                .GetComponent(_background.getChildByName("closeContainer") as MovieClip,
                    "ControlButton120bg") as ControlButton;

            _textInput = GetAsset<TextBox>("filterText");
            _textInput.inputAction = OnFilterChanged;

            _categoryPane.Controller = new ScrollPaneController(
                _categoryPane,
                _categoryPane,
                Ixtarex.Casper.Interaction.ScrollPane.ScrollDirection.Horizontal);

            _controlPane.Controller = new ScrollPaneController(
                _controlPane,
                _controlPane,
                Ixtarex.Casper.Interaction.ScrollPane.ScrollDirection.Both);

            // The `as` cast yields null when the items child is not a ControlsList.
            _controlList = _controlPane.getChildByName("items") as ControlsList;
            _debugData = Reflection.ReflectionUtil.GetReflectionData(new object[0]);
            _showMenu = false;

            // Go back when the close button is tapped
            _btnClose.AddOnTapListener(delegate { back(); });
            // Starts false; Show sets it true and Hide sets it back.
            _showInList = false;

            Add(_background);
        }

        /// <summary>
        /// Change language text.
        /// </summary>
        public override void SetLanguage()
        {
            // Rebuilds the categories first, then reapplies the filter text; both steps end by
            // reselecting the current category.
            UpdateItems();
            FilterItems();
        }

        /// <summary>
        /// Categorize all reflection data found in the player and filter according to the filter text.
        /// </summary>
        public void UpdateItems()
        {
            // Empties the working buffer so that only freshly reflected items get merged.
            ClearData();
            // The return value is not used; the items are read back from _debugData below.
            Reflection.ReflectionUtil.GetReflectionData(_debugData);

            // Read before the buffer is sorted.
            Reflection.ReflectionData.Item[] itemsArray = _debugData.GetItems();
            _debugData.Sort(_comparer);
            List<Reflection.ReflectionData.Item> items = new List<Reflection.ReflectionData.Item>(itemsArray);

            List<Reflection.ReflectionData.Item> itemFound;
            // The cache entry for the buffer's own target collects the reflected items; it is
            // created empty on the first rebuild.
            if (_cachedReflectionData.TryGetValue(_debugData.Target, out Reflection.ReflectionData rd))
            {   // Get the cached reflection data
                itemFound = rd.GetItems(true).ToList();
            }
            else
            {   // Add current reflection data to cached reflection data
                rd = new Reflection.ReflectionData(_debugData.Target);
                _cachedReflectionData.Add(_debugData.Target, rd);
                itemFound = new List<Reflection.ReflectionData.Item>();
            }

            List<Reflection.ReflectionData.Item> itemsToAdd = new List<Reflection.ReflectionData.Item>();
            foreach (Reflection.ReflectionData.Item item in items)
            {
                // An item counts as present when a cached item has the same Name and
                // DeclaringType, so repeated rebuilds add no duplicates. With _showOnlyInspectable
                // set, nothing new is added at all.
                bool hasItem = itemFound.Any(i => i.Name == item.Name && i.DeclaringType == item.DeclaringType);
                if (!_showOnlyInspectable && !hasItem)
                {
                    itemsToAdd.Add(item);
                }
            }

            rd.AddRange(itemsToAdd);
            // Dynamic items are dropped on each rebuild, including any just added by AddMethod or
            // AddProperty.
            _dynamicItems.Clear();

            ClearData();
            rd.Sort(_comparer);
            // KeyValuePair.ToString yields "[key, value]", so categories are ordered by the key's
            // text first.
            KeyValuePair<object, Reflection.ReflectionData>[] ret = _cachedReflectionData.OrderBy(kvPair => kvPair.ToString()).ToArray();

            // Walked backwards so that removing a child does not shift indices still to be
            // visited; children that are not CategoryItem stay in place.
            for (int i = _categoryPane.numChildren - 1; i >= 0; i--)
            {
                if (_categoryPane.getChildAt(i) is CategoryItem)
                {
                    _categoryPane.removeChildAt(i);
                }
            }

            foreach (var kvp in ret)
            {
                _categoryPane.addChild(new CategoryItem(kvp.Key));
            }

            // Reselects the category named by _selectedText, or the first one when none was
            // chosen, which refills the control list.
            OnTap(null, null);
        }

        public void AddMethod(MethodInfo methodInfo, object target, object owner, string displayName = null, string category = null)
        {
            // An owner equal to the target is stored as null. Example: AddMethod(action) passes
            // action.Target as both target and owner, so the item gets a null owner.
            var item = new Reflection.ReflectionData.Item(methodInfo, owner == target ? null : owner);

            // The target is a Dictionary key, so a null target, as from a static method's
            // delegate, throws ArgumentNullException.
            if (!_dynamicItems.ContainsKey(target))
            {
                _dynamicItems.Add(target, new Reflection.ReflectionData(target));
            }

            _dynamicItems[target].Add(item);
            _dynamicItems[target].Sort(_comparer);

            if (!_cachedReflectionData.ContainsKey(target))
            {
                _cachedReflectionData.Add(target, new Reflection.ReflectionData(target));
            }

            // There is no check for an existing item with the same name, so adding the same method
            // twice lists it twice.
            _cachedReflectionData[target].Add(item);
            _cachedReflectionData[target].Sort(_comparer);
            // Rebuilds the categories at once, so a new target appears as a category straight
            // away; this also clears _dynamicItems.
            UpdateItems();
        }

        public void AddMethod(Action method, string displayName = null, string category = null)
        {
            // Resolves to the (Action, object owner, ...) overload with method.Target as owner,
            // which makes owner equal target in the final call.
            AddMethod(method, method.Target, displayName, category);
        }

        public void AddMethod(Action method, object owner, string displayName = null, string category = null)
        {
            AddMethod(method.Method, method.Target, owner, displayName, category);
        }

        public void AddProperty(string propertyName, object target, string displayName = null, string category = null)
        {
            // Passes the target's Type as owner; since that Type is not the target itself, the
            // item keeps the Type as its owner.
            AddProperty(propertyName, target, target.GetType(), displayName, category);
        }

        public void AddProperty(string propertyName, object target, object owner, string displayName = null, string category = null)
        {
            // GetProperty finds only public properties by exact name; when none matches, null is
            // passed on as the PropertyInfo. A null target throws here.
            AddProperty(target.GetType().GetProperty(propertyName), target, owner, displayName, category);
        }

        public void AddProperty(PropertyInfo propertyInfo, object target, object owner = null, string displayName = null, string category = null)
        {
            // Same owner rule as AddMethod: an owner equal to the target is stored as null.
            var item = new Reflection.ReflectionData.Item(propertyInfo, owner == target ? null : owner);

            if (!_dynamicItems.ContainsKey(target))
            {
                _dynamicItems.Add(target, new Reflection.ReflectionData(target));
            }

            _dynamicItems[target].Add(item);
            _dynamicItems[target].Sort(_comparer);

            if (!_cachedReflectionData.ContainsKey(target))
            {
                _cachedReflectionData.Add(target, new Reflection.ReflectionData(target));
            }

            _cachedReflectionData[target].Add(item);
            _cachedReflectionData[target].Sort(_comparer);

            UpdateItems();
        }

        public void RemoveMethod(MethodInfo methodInfo, object target)
        {
            // Throws KeyNotFoundException when the target was never cached. Only the first item
            // with the same Name is removed, whatever its kind or declaring type. Breaking right
            // after Remove stops the loop from continuing over the changed data.
            foreach (var item in _cachedReflectionData[target].GetItems())
            {
                if (item.Name == methodInfo.Name)
                {
                    _cachedReflectionData[target].Remove(item);
                    break;
                }
            }

            UpdateItems();
        }

        public void RemoveMethod(Action method)
        {
            // A static method's delegate has a null Target, which fails at the dictionary lookup.
            RemoveMethod(method.Method, method.Target);
        }

        public void RemoveProperty(PropertyInfo propertyInfo, object target)
        {
            // Same rule as RemoveMethod: only the first item with a matching Name is removed, and
            // a target missing from the cache throws.
            foreach (var item in _cachedReflectionData[target].GetItems())
            {
                if (item.Name == propertyInfo.Name)
                {
                    _cachedReflectionData[target].Remove(item);
                    break;
                }
            }

            UpdateItems();
        }

        public void RemoveProperty(string propertyName, object target)
        {
            // A name with no public property makes GetProperty return null, which then throws at
            // propertyInfo.Name once the loop reaches an item.
            RemoveProperty(target.GetType().GetProperty(propertyName), target);
        }

        /// <summary>
        /// Show the world explorer.
        /// </summary>
        /// <param name="previousMenu"></param>
        protected override void Show(Type previousMenu = null)
        {
            this._bgVisible = false;
            _visible = true;
            _btnClose.setActive(true);
            _showInList = true;
            TouchInputComponent touchinputcomponent = Get<TouchInputComponent>();
            // Registered with 2000 as its value under the WorldExplorer type, the same key Hide
            // and Remove use to unregister.
            Input.RegisterTouchComponent(touchinputcomponent, 2000, typeof(WorldExplorer));

            if (touchinputcomponent != null)
            {   // Turn off world explorer's gesture input
                // Swipe gestures stay off while the explorer is shown; Hide turns them back on.
                touchinputcomponent.hasSwipeListener = false;
            }

            // base.Show runs after the flags and touch registration above.
            base.Show(previousMenu);
            // clickPos and isStage3D are captured by both listeners below. The touch listener
            // writes them and the wheel listener reads them, so they persist for as long as these
            // listeners stay registered.
            WEPoint clickPos = new WEPoint();
            bool isStage3D = false;

            Input.RegisterObjectWheelListener(new Input.delObjectInput(delegate(object temp, ref Input.e_TouchEventType touchType, ref object touch, ImInputManager.IMTouchState touchState, ref WEPoint pos)
            {
                // A wheel event without touch state is left unhandled.
                if (touchState == null)
                {
                    return false;
                }

                bool result;
                // Until the first touch event arrives, isStage3D is false, and the wheel counts as
                // handled whenever the point is not over the background.
                if (isStage3D)
                {
                    if (!touchState.isNotOS3D)
                    {
                        if (touchState.trueOS3D)
                        {
                            result = GetObjectContainingPoint(touchState.x,
                                Engine_Globals.WorldSpaceToGlobal(touchState.y), touchState.z) == _background;
                        }
                        else
                        {
                            // Uses the last recorded click position instead of the current touch.
                            result = GetObjectContainingPoint(clickPos.x, clickPos.y) == _background;
                        }
                    }
                    else
                    {
                        // The stored click position is converted to global coordinates for the
                        // drag check, and any visible selection is hidden first.
                        Vector3 clickGlobal = Engine_Globals.WorldSpaceToGlobal(clickPos.Vec3);
                        if (_controlList._selection != null)
                        {
                            _controlList._selection.Visible = false;
                        }

                        // The category pane is swiped only when updateItemDrag reports true;
                        // otherwise the event is unhandled.
                        if (updateItemDrag(touchState.x, touchState.y, clickPos.x, clickPos.y, clickGlobal.x, clickGlobal.y))
                        {
                            result = swipePanel(_categoryPane, touchState.x, touchState.y);
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
                else
                {
                    bool outsideBackground = GetObjectContainingPoint(touchState.x,
                                    Engine_Globals.WorldSpaceToGlobal(touchState.y)) != _background;
                    result = outsideBackground;
                }

                return result;
            }), typeof(WorldExplorer));

            Input.RegisterObjectTouchListener(new Input.delObjectInput(delegate(object temp, ref Input.e_TouchEventType touchType, ref object touch, ImInputManager.IMTouchState touchState, ref WEPoint pos)
            {
                if (touchState == null)
                {
                    // Returns the shared unhandled constant when no touch state is supplied.
                    return Input.delObjectInput_UNHANDLED;
                }

                bool result;
                if (touchState.isNotOS3D)
                {
                    // Only touches with isNotOS3D set update the stored click position.
                    clickPos = pos;
                }

                if (!isStage3D)
                {
                    // Set on the first touch and never cleared, which switches the wheel listener
                    // to its touch-state branches.
                    isStage3D = true;
                }

                if (touchState.isNotOS3D)
                {
                    Vector3 touchGlobal = Engine_Globals.WorldSpaceToGlobal(touchState.y);
                    if (_controlList._selection != null)
                    {
                        _controlList._selection.Visible = false;
                    }

                    // Same drag-then-swipe rule as the wheel listener, but using the current touch
                    // converted to global coordinates.
                    if (updateItemDrag(touchState.x, touchState.y, clickPos.x, clickPos.y, touchGlobal.x, touchGlobal.y))
                    {
                        result = swipePanel(_categoryPane, touchState.x, touchState.y);
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    bool outsideBackground = GetObjectContainingPoint(touchState.x,
                                    Engine_Globals.WorldSpaceToGlobal(touchState.y)) != _background;
                    result = outsideBackground;
                }

                return result;
            }), typeof(WorldExplorer));

            Input.RegisterKeyListener(Input.instance.rootChecker, new Input.delOnKeyCheck(delegate(string key, ref Input.e_TouchEventType type)
            {
                // Other event types return the unhandled constant.
                if ((type != Input.e_TouchEventType.ETET_KeyUp) && (type != Input.e_TouchEventType.ETET_KeyPress))
                {
                       return Input.delObjectInput_UNHANDLED;
                }

                bool isRootKey;
                bool result;
                // A key counts when it matches either rootChecker's or rootCheckerWE's key. The
                // press flags of rootCheckerWE are then reset and the key is consumed.
                if (key != Input.instance.rootChecker.key)
                {
                    isRootKey = key == Input.instance.rootCheckerWE.key;
                }
                else
                {
                    isRootKey = true;
                }

                if (isRootKey)
                {
                    Input.instance.rootCheckerWE.pressStart = false;
                    Input.instance.rootCheckerWE.wasPressed = false;
                    result = true;
                }
                else
                {
                    result = false;
                }

                return result;
            }), typeof(WorldExplorer));
        }

        /// <summary>
        /// Hide the world explorer.
        /// </summary>
        /// <param name="nextMenu"></param>
        protected override void Hide(Type nextMenu = null)
        {
            // base.Hide is called without nextMenu. The wheel listener and touch component are
            // unregistered under the WorldExplorer type, and swipe gestures are re-enabled.
            base.Hide();
            Input.UnregisterObjectWheel(typeof(WorldExplorer));
            _btnClose.setActive(false);
            _visible = false;
            _showInList = false;
            TouchInputComponent touchinputcomponent = Get<TouchInputComponent>();
            Input.UnregisterTouchComponent(touchinputcomponent, typeof(WorldExplorer));
            if (touchinputcomponent != null)
            {
                touchinputcomponent.hasSwipeListener = true;
            }
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // x shifts left by widthDifference and right by the virtual keyboard's x offset
            // divided by RescaleSizeV.
            float x = (-widthDifference) + (VirtualKeyboardManager.deltaPos.x / RescaleSizeV);
            posx = x;
            _background.x = x;

            // Example: background 1600 and widthDifference -40 give the category pane and text
            // input 1600-300-40 = 1260, and the control pane 1600-40-320 = 1240.
            _categoryPane.width = _background.width - 300f - Math.Abs(widthDifference);
            _controlPane.width = (_background.width + widthDifference) - 320f;
            _textInput.width = _background.width - 300 - Math.Abs(widthDifference);
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            // Runs the private Init below each time the explorer is added to stage, before
            // base.OnAddedToStage.
            Init(null);
            base.OnAddedToStage(sender, e);
        }

        private void Init(object param)
        {
            // s_FontFormat is static on MenuItem, so this size of 20 applies to every menu item
            // that uses that format.
            MenuItem.s_FontFormat.size = FontSize;

            // The cast right after this call expects the category pane's first child to be a
            // CategoryItem; any other child at index 0 throws InvalidCastException.
            UpdateItems();
            ((CategoryItem)_categoryPane
                .getChildAt(0))
            .CurrentItem = true;

            // Adjust world explorer's position when device screen is 4:3
            if (Math.Round(Engine_Globals.WorldWidth / Engine_Globals.WorldHeight, 2) == Math.Round(4f / 3, 2))
            {   // If device resolution is 4:3
                // Runs only for a width-to-height ratio that rounds to 1.33, as 4/3 does. Example:
                // 1440 by 1080 gives excessWidth 1440 - 1080*1920/1080 = -480.
                float excessWidth = Engine_Globals.WorldWidth - (Engine_Globals.WorldHeight * (1920f / 1080f));
                foreach (Component component in _background.GetComponents())
                {
                    if (component is PanelScript panel)
                    {
                        int base_width = panel.base_width;
                        // Example with base_width 256: extraWidth = 480/256*128 = 240 and baseX =
                        // 1024-221 = 803. centerOffset works out to baseX/2 = 401.5 for any
                        // newWidth.
                        float extraWidth = (Math.Abs(excessWidth) / base_width) * 128f;
                        float newWidth = panel.Width + extraWidth;
                        panel.Resize(newWidth, panel.Height);
                        float baseX = (4 * base_width) - (base_width - 35);
                        float centerOffset = (-(newWidth - baseX) / 2) + (newWidth / 2);
                        // The position is set twice; in the example the second x is 1204.5 -
                        // (401.5+401.5-128) + 65 - 240 = 354.5.
                        component.visual.worldPosition
                            = new Vector2(baseX + centerOffset, panel.posy);

                        component.visual.worldPosition
                            = new Vector2(((component.visual.worldPosition.x - (centerOffset + (centerOffset - (base_width / 2f)))) + 65f)
                            - extraWidth, component.visual.worldPosition.y);
                        // Inside the loop, so the background moves left by half the excess width
                        // once per PanelScript found; that is 240 in the example.
                        move(_background, -Math.Abs(excessWidth) / 2f, 0f);
                    }
                }
            }
        }

        private void Close(object sender, TouchEventArgs touchevent)
        {
            // Steps back on the menu stack, as the close button's tap listener does.
            back();
        }

        /// <summary>
        /// Change filter text.
        /// </summary>
        /// <param name="text"> The new filter text. </param>
        private void OnFilterChanged(string text)
        {
            // Compares with the previous filter, but FilterItems reads the text from _textInput
            // itself rather than from text.
            if (_currentFilter != text)
            {
                FilterItems();
            }
        }

        /// <summary>
        /// Clear all the data stored in reflection data.
        /// </summary>
        private void ClearData()
        {
            // Removes items from a snapshot array, back to front, so _debugData is empty
            // afterwards.
            Reflection.ReflectionData.Item[] items = _debugData.GetItems();
            for (int i = items.Length - 1; i >= 0; i--)
            {
                _debugData.Remove(items[i]);
            }
        }

        /// <summary>
        /// Select a item when a tap is received.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="touchevent"> The reference to the tap event. </param>
        private void OnTap(object sender, TouchEventArgs touchevent)
        {
            // With no earlier selection, the first CategoryItem child is chosen; an empty pane
            // selects nothing.
            if (_selectedText == null)
            {
                for (int i = 0; i < _categoryPane.numChildren; i++)
                {
                    if (_categoryPane.getChildAt(i) is CategoryItem categoryItem)
                    {
                        SelectItem(categoryItem);
                        break;
                    }
                }
            }
            else
            {
                foreach (CategoryItem item in _categoryPane)
                {
                    // Categories are matched by displayed text; if none matches, nothing is
                    // selected and the control list keeps its old items.
                    if (item.text == _selectedText)
                    {
                        SelectItem(item);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Select the supplied category item and show all members of the reflection data filtered by the filter text
        /// </summary>
        /// <param name="item"> The category item selected. </param>
        private void SelectItem(CategoryItem item)
        {
            // Clears CurrentItem on the control pane's first child when that child is a
            // CategoryItem.
            if (_controlPane.getChildAt(0) is CategoryItem categoryItem)
            {
                categoryItem.CurrentItem = false;
            }

            item.CurrentItem = true;
            _selectedText = item.text;
            _controlList.Clear();

            // Indexing throws if item.Target is not cached. Categories are built from the cache
            // keys, and no code here removes cache entries. Only members passing _currentFilter
            // are listed.
            foreach (Reflection.ReflectionData.Item acItem in Reflection.ReflectionUtil.FilterItems(_cachedReflectionData[item.Target], _currentFilter))
            {
                _controlList.Add(acItem);
            }
        }

        /// <summary>
        /// Update all the existing data to display correct filter.
        /// </summary>
        private void FilterItems()
        {
            // Takes the filter from the text box, then repeats the merge from UpdateItems without
            // rebuilding the category buttons.
            _currentFilter = _textInput.text;
            ClearData();
            Reflection.ReflectionUtil.GetReflectionData(_debugData);

            Reflection.ReflectionData.Item[] items = _debugData.GetItems();
            _debugData.Sort(_comparer);

            List<Reflection.ReflectionData.Item> itemFound;
            if (_cachedReflectionData.TryGetValue(_debugData.Target, out Reflection.ReflectionData rd))
            {   // Get the cached reflection data
                itemFound = rd.GetItems(true).ToList();
            }
            else
            {   // Add current reflection data to cached reflection data
                rd = new Reflection.ReflectionData(_debugData.Target);
                _cachedReflectionData.Add(_debugData.Target, rd);
                itemFound = new List<Reflection.ReflectionData.Item>();
            }

            List<Reflection.ReflectionData.Item> itemsToAdd = new List<Reflection.ReflectionData.Item>();
            foreach (Reflection.ReflectionData.Item item in items)
            {
                bool hasItem = itemFound.Any(i => i.Name == item.Name && i.DeclaringType == item.DeclaringType);
                if (!_showOnlyInspectable && !hasItem)
                {
                    itemsToAdd.Add(item);
                }
            }

            rd.AddRange(itemsToAdd);
            _dynamicItems.Clear();

            ClearData();
            rd.Sort(_comparer);
            // Reselects the current category so the control list shows only items that match the
            // new filter.
            OnTap(null, null);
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

                // Copies the background's filters to UBFOpts and marks the first category current.
                // It then re-adds the explorer with its stored target and steps back once.
                UBFOpts.Filters = _background.filters;
                ((CategoryItem)_instance._categoryPane.getChildAt(0)).CurrentItem = true;
                AddTo(Component.Get<SWFComponent>(), menu, _instance._targetGameObject);
                back();
            }

            // Runs only after both the instance check and the MenuStack.instance check have
            // passed.
            ScrollPane.s_SharedController.Remember();
        }

        private partial class ReflectionComparer : IComparer<Ixtarex.Casper.Reflection.ReflectionData.Item>
        {
            /// <summary>
            /// Cached Type objects for MethodInfo and PropertyInfo.
            /// </summary>
            private readonly static Type methodType = typeof(MethodInfo);
            private readonly static Type propertyType = typeof(PropertyInfo);

            private bool _showMethodsBeforeProperties;
            private bool _orderAlphabetically;

            /// <summary>
            /// Write-only; the owning explorer's setters change this and then call UpdateItems to
            /// re-sort.
            /// </summary>
            public bool ShowMethodsBeforeProperties
            {
                set { _showMethodsBeforeProperties = value; }
            }

            public bool OrderAlphabetically
            {
                set { _orderAlphabetically = value; }
            }

            public ReflectionComparer(bool showMethodsBeforeProperties, bool orderAlphabetically)
            {
                _showMethodsBeforeProperties = showMethodsBeforeProperties;
                _orderAlphabetically = orderAlphabetically;
            }
        }
    }
}
