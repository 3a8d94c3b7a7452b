/*
 * An in-game diagnostic menu that lists a game object tree as text rows and shows the reflected
 * members of the selected row in a control list on the right. Rows come from either the target
 * object or the world root: one row per object and one per component category. `_objectsList` rows
 * and `_dataList` entries are kept index-aligned. `UpdateItems` walks the tree depth-first,
 * reusing rows by position and trimming the surplus. `SelectItem` maps a row's index to its
 * `ReflectionData`, and `FilterItems` renders it. Show attaches the event handlers and rebuilds
 * the rows; Hide detaches them and clears the reflection data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Reflection;
using Ixtarex.Casper.Reflection.Controls;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.Scenes;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;

namespace SharedComponents.UserInterface.Diagnostics.WorldExplorer
{
    using Component = Ixtarex.Engine.Component;

    public partial class WorldExplorer : Menu
    {
        /// <summary>
        /// Used for the input box, the close button, the control list and as the row spacing of the
        /// objects list.
        /// </summary>
        private const int FontSize = 20;

        private static WorldExplorer _instance;
        private readonly MovieClip _background;
        private readonly DisplayList<TextBox> _objectsList;
        /// <summary>
        /// Entry i holds the data shown when row i of `_objectsList` is selected, so both lists
        /// must grow and shrink together.
        /// </summary>
        private readonly List<ReflectionData> _dataList;
        private ControlsList _controlList;
        private readonly ScrollPane _objectsPane;
        private readonly ScrollPane _controlPane;
        private readonly TextBox _textInput;
        private readonly ControlButton _btnClose;
        /// <summary>
        /// Stays null until the first text input; `FilterItems` treats null as an empty filter that
        /// matches everything.
        /// </summary>
        private string _currentFilter;
        private ReflectionData _debugData;
        private TextBox _selectedItem;
        /// <summary>
        /// Remembers the selected row's label so the same row can be reselected after the rows are
        /// rebuilt.
        /// </summary>
        private string _selectedText;
        /// <summary>
        /// Root of the walk in `UpdateItems`; when null, the world root is used instead.
        /// </summary>
        private GameObject _targetGameObject;

        public static WorldExplorer Instance
        {
            get
            {
                // Created on first access and reused afterwards, so every static helper acts on
                // the same menu.
                return _instance ?? (_instance = new WorldExplorer());
            }
        }

        public static void Remove()
        {
            // Pops only when a `WorldExplorer` is on top of the stack, so another menu above it is
            // left in place; with no stack or an empty top it does nothing.
            if (Instance.MenuStack?.Top != null && Instance.MenuStack.Top.GetType() == typeof(WorldExplorer))
            {
                Instance.MenuStack.Pop();
            }
        }

        public static void AddTo(DisplayObjectContainer container, MenuStack menuStack,
            GameObject targetGameObject = null)
        {
			// The type is registered with the container before the push, and the target travels as
			// the push parameter, which reaches `Init` through `OnPush`.
			menuStack.RegisterMenuType(Instance.GetType(), container);
            menuStack.Push(Instance, targetGameObject);
        }
        
		public static void AddTo(SWFComponent swfComponent, MenuStack menuStack, GameObject targetGameObject = null)
        {
			AddTo(swfComponent.Stage, menuStack, targetGameObject);
        }

        public static void AttachTo(
            SWFComponent swfComponent, 
			Key? toggleKey = null,
            string tapSequence = null)
        {
			// Reuses an existing `WorldExplorerComponent` or adds one, so repeated calls
			// reconfigure one component; a null key or sequence leaves that setting unchanged.
			WorldExplorerComponent worldExplorerComponent = 
				swfComponent.GetComponent<WorldExplorerComponent>() ?? 
				swfComponent.GameObject.AddComponent<WorldExplorerComponent>();

            if (toggleKey != null)
            {
                worldExplorerComponent.ToggleKey = toggleKey.Value;
            }

            if (tapSequence != null)
            {
                worldExplorerComponent.ToggleTapSequence = tapSequence;
            }
        }

        public WorldExplorer()
        {
	        _dataList = new List<ReflectionData>();

            _background = new MovieClip();
            // An alpha of 191 out of 255 makes a mostly opaque black overlay over the scene.
            _background.Graphics.BeginFill(new Color32(0, 0, 0, 191));
            _background.Graphics.DrawRect(0, 0, DesignSize.Width, DesignSize.Height);
            _background.Graphics.EndFill();
            AddChild(_background);

            _objectsPane = new ScrollPane()
            {
                X = 20,
                Y = 20,
                HorizontalScroll = false
            };
            AddChild(_objectsPane);

            _textInput = new TextBox(new TextBox.Format()
            {
                HeightAdjustment = TextBox.AdjustmentType.FitToText,
                Color = 0xffffff,
                FontSize = FontSize
            })
            {
                // Starts at the right half of the design width; `Resize` later moves it to the
                // control pane's X.
                Width = 400,
                X = DesignSize.Width/2 + _objectsPane.X,
                Y = _objectsPane.Y,
                Type = Ixtarex.Engine.UI.Flash.Text.TextfieldType.InputText,
                BackgroundColor = 0xcc333333
            };
            AddChild(_textInput);

            _controlPane = new ScrollPane()
            {
                LockAxis = true,
                X = DesignSize.Width/2 + _objectsPane.X,
                Y = _textInput.Y + _textInput.Height + 20,
                HorizontalScroll = false,
            };
            AddChild(_controlPane);

            _btnClose = new ControlButton(FontSize)
            {
                Label = "CLOSE",
                Width = 100,
                X = DesignSize.Width - 100 - _objectsPane.X,
                Y = _objectsPane.Y
            };
            AddChild(_btnClose);

            _controlList = new ControlsList(0, true, _textInput.Width, FontSize);
            _controlPane.Content = _controlList;

            _objectsList = new DisplayList<TextBox>(0, new DisplayList<TextBox>.Config()
            {
                Spacing = FontSize
            });
            _objectsPane.Content = _objectsList;

            // The parameter given to `Push` becomes the target object.
            OnPush = Init;
        }

		public override void SetLanguage ()
		{
		}

		/// <summary>
		/// Rebuilds the rows from the current tree, for use when objects were added or removed
		/// while the menu is open.
		/// </summary>
		public void RefreshDisplayedItems()
        {
	        UpdateItems();
        }

        /// <summary>
        /// When true, objects and components with no inspectable items get no row; when false,
        /// every one does.
        /// </summary>
        public bool ShowOnlyInspectable { get; set; } = true;

        protected internal override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);

            // These subscriptions are removed in `Hide` in the same pairs, so repeated show and
            // hide cycles do not stack handlers.
            TouchHold += OnHold;
            _objectsList.TouchTap += OnTap;
            _btnClose.TouchTap += Close;
            _textInput.TextInput += OnFilterChanged;

            UpdateItems();
        }

        protected internal override void Hide(Type nextMenu = null)
        {
            base.Hide(nextMenu);

            TouchHold -= OnHold;
            _objectsList.TouchTap -= OnTap;
            _btnClose.TouchTap -= Close;
            _textInput.TextInput -= OnFilterChanged;
            
            // Clears the contents of each data object but keeps the rows and list entries, which
            // the next `UpdateItems` overwrites by index.
            ClearData();
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            _background.Width = width;
            _background.Height = height;

            // With a width of 1920, the objects pane is 940 wide, and the control pane goes to X =
            // 40 + 940 = 980 with the same width.
            _objectsPane.Width = width/2 - _objectsPane.X;
            _objectsPane.Height = height - _objectsPane.Y*2;

            _controlPane.X = _objectsPane.X*2 + _objectsPane.Width;
            _controlPane.Width = _objectsPane.Width;
            // Fills down to a bottom margin equal to the objects pane's top margin.
            _controlPane.Height = height - _controlPane.Y - _objectsPane.Y;

            _textInput.X = _controlPane.X;

            Align(_btnClose, HorizontalAlignment.Right, VerticalAlignment.Top, 0, 0, true);
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            // When placed on stage without a stack, the menu builds its own stack with the parent
            // as container and pushes itself, so `Close` and `OnHold` can pop it.
            if (MenuStack == null)
            {
	            MenuStack menuStack = new MenuStack();
	            menuStack.RegisterMenuType(GetType(), Parent);
	            menuStack.Push(this);
            }
        }
        
        private void Init(object param)
        {
            _targetGameObject = param as GameObject;
        }

        private void Close(object sender, TouchEventArgs touchevent)
        {
            MenuStack.Pop();
        }

        private void OnFilterChanged(string text)
        {
            // Reads the box's text directly rather than the handler argument.
            _currentFilter = _textInput.Text;

            FilterItems();
        }

        private void OnHold(object sender, TouchEventArgs touchevent)
        {
            // A hold anywhere on the menu closes it.
            MenuStack?.Pop();
        }

        private void UpdateItems()
        {
	        // Drops the old highlight and empties the control list; `_selectedText` is kept so the
	        // same label can be reselected below.
	        if (_selectedItem != null)
            {
                _selectedItem.BackgroundColor = 0;
                _selectedItem = null;

                _controlList.Clear();
            }

            // `index` counts the rows written so far; each add returns the next free position.
            int index = AddGameObject(_targetGameObject ?? Stage.World.Root, 0);
            index = AddDynamicItems(index);

            // Rows left over from a larger earlier tree are popped from the end and `_dataList` is
            // cut to match. For example, 12 old rows and 9 new ones give three pops and
            // `RemoveRange(9, 3)`.
            while (index < _objectsList.NumItems)
            {
                _objectsList.PopItem(false);
            }

            if (index < _dataList.Count)
            {
                _dataList.RemoveRange(index, _dataList.Count - index);
            }

            _objectsList.Refresh();
            _objectsPane.Refresh(false);

            if (_objectsList.NumItems > 0)
            {
	            // Labels can repeat, so the first matching row wins; with no match, the first row
	            // is selected.
	            TextBox selected = _objectsList.Items.FirstOrDefault(item => item.Text == _selectedText);

				SelectItem(selected ?? (_objectsList.NumItems > 0 ? _objectsList.ItemAt(0) : null));
            }
        }

        private void ClearData()
        {
            foreach (ReflectionData data in _dataList)
            {
                data.Clear();
            }
        }

        private int AddGameObject(GameObject gameObject, int index)
        {
            // Reflects instance members, both public and non-public.
            ReflectionData data =
                ShowOnlyInspectable
                    ? ReflectionData.GetInspectableData(gameObject, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    : ReflectionData.GetData(gameObject, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            // A skipped object still has its components and children visited below.
            if (data.Items.Count > 0 || !ShowOnlyInspectable)
            {
                TextBox textBox;

                // An existing row is reused and its data replaced at the same index; otherwise a
                // row and its data are appended together, so the two lists keep equal length.
                if (_objectsList.NumItems > index)
                {
                    textBox = _objectsList.ItemAt(index);
                    _dataList[index] = data;
                }
                else
                {
                    textBox = new TextBox(new TextBox.Format()
                    {
                        HeightAdjustment = TextBox.AdjustmentType.FitToText,
                        WidthAdjustment = TextBox.AdjustmentType.FitToText,
                        Color = 0xffffff,
                        Multiline = false,
                        FontSize = FontSize
                    });

                    _objectsList.AddItem(textBox, false);
                    _dataList.Add(data);
                }

                textBox.Text = gameObject.Name;

                index++;
            }

            // The order is the object's row, then its component rows, then each child recursively:
            // a depth-first pre-order with `index` threaded through.
            foreach (var component in gameObject.Components)
            {
                index = AddComponent(component, index);
            }

            foreach (var child in gameObject.Children)
            {
                index = AddGameObject(child, index);
            }

            return index;
        }

        private int AddComponent(Component component, int index)
        {
            ReflectionData data =
                ShowOnlyInspectable
                    ? ReflectionData.GetInspectableData(component, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    : ReflectionData.GetData(component, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            if (data.Items.Count > 0 || !ShowOnlyInspectable)
            {
                // Each category gets its own row holding only that category's items. A component
                // with categories null and "Physics" yields one row without a suffix and one
                // ending in #Physics.
                List<ReflectionData.Category> categories = data.Categories;

                foreach (ReflectionData.Category category in categories)
                {
                    ReflectionData categoryData = data.FilterByCategory(category.Name);

                    TextBox textBox;

                    if (_objectsList.NumItems > index)
                    {
                        textBox = _objectsList.ItemAt(index);
                        _dataList[index] = categoryData;
                    }
                    else
                    {
                        textBox = new TextBox(new TextBox.Format()
                        {
                            HeightAdjustment = TextBox.AdjustmentType.FitToText,
                            WidthAdjustment = TextBox.AdjustmentType.FitToText,
                            Color = 0xffffff,
                            FontSize = FontSize
                        });

                        _objectsList.AddItem(textBox, false);
                        _dataList.Add(categoryData);
                    }

                    textBox.Text = $"{component.GameObject.Name}." +
                                   $"<font color='#00FF00'>{component.Name}</font>" +
                                   (category.Name != null ? $"<font color='#0066FF'>#{category.Name}</font>" : string.Empty);

                    index++;
                }
            }

            return index;
        }

        private void OnTap(object sender, TouchEventArgs touchevent)
        {
            // Taps from senders that are not text boxes are ignored.
            if (sender is TextBox)
            {
                SelectItem(sender as TextBox);
            }
        }

        private void SelectItem(TextBox item)
        {
            if (_selectedItem != null)
            {
                _selectedItem.BackgroundColor = 0;
            }

            _selectedItem = item;

            if (_selectedItem != null)
            {
                _selectedItem.BackgroundColor = 0x80ffffff;
                _selectedText = _selectedItem.Text;

                // The row's position in `_objectsList` indexes `_dataList`, which relies on the
                // two lists being aligned.
                _debugData = _dataList[_objectsList.IndexOf(item)];
                FilterItems();
            }
            else
            {
                // Only the remembered label is cleared; `_debugData` keeps the last shown data.
                _selectedText = null;
            }
        }

        private void FilterItems()
        {
            // Until a row has been selected, typing in the filter changes nothing.
            if (_debugData != null)
            {
                // Names and filter are both lowercased, so the substring match ignores case; an
                // empty filter keeps every item, and the kept items are sorted with
                // `CompareItems`.
                string filter = (_currentFilter ?? string.Empty).ToLower();

                var items = new List<ReflectionData.Item>(_debugData.Items
                    .Where(item => item.Name.ToLower().IndexOf(filter, StringComparison.Ordinal) >= 0)
                    .OrderBy(item => item, Comparer<ReflectionData.Item>.Create(CompareItems)));

                _controlList.SetItems(items);
                _controlPane.Refresh(false);
            }
        }
	}
}
