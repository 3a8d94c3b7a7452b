/*
 * Shows a debug overlay that lists hosted game ids as buttons and joins the tapped game through
 * the main bridge. A single lazily created instance is pushed onto a MenuStack, and the push
 * parameter reaches Init, which decides whether the join is as a spectator. Show subscribes to
 * touch and bridge events and asks the bridge for the list. Each reply resizes the button list so
 * that button i shows gamesList[i], and Hide undoes those subscriptions and stops the updates. The
 * IFastAccess members read and write the fields by integer token, and w maps a field key to that
 * token.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Reflection.Controls;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Diagnostics;
using SharedComponents.UserInterface.Diagnostics.WorldExplorer;
using Object = System.Object;

namespace UserInterface.Debug.GamesList
{
    public partial class GamesList : Menu, IFastAccess
    {
        private const int FontSize = 20;
        /// <summary>
        /// Shared instance returned by Instance, so every AddTo and Remove call works on the same
        /// menu.
        /// </summary>
        private static GamesList _instance;
        private MovieClip _background;
        private DisplayList<ControlButton> _controlList;
        private ScrollPane _controlPane;
        private ControlButton _btnClose;
        private MainBridgeComponent _bridge;
        /// <summary>
        /// The latest list from the bridge, kept so a tapped button's index can be turned back into
        /// a game id.
        /// </summary>
        private List<string> _gamesList;
        /// <summary>
        /// Set on each push by Init and passed to JoinGame.
        /// </summary>
        private bool _isSpectating;

        public static GamesList Instance => _instance ?? (_instance = new GamesList());

        public static void Remove()
        {
            // Remove goes through Instance, so it creates the menu if none exists yet. It pops
            // only when the exact type on top is GamesList, so a subclass or another menu on top
            // is left alone.
            if (Instance.MenuStack?.Top != null && Instance.MenuStack.Top.GetType() == typeof(GamesList))
            {
                Instance.MenuStack.Pop();
            }
        }

        public static void AddTo(DisplayObjectContainer container, MenuStack menuStack, GameObject targetGameObject = null)
        {
            // The type must be registered with its container before Push so the stack knows where
            // to attach the menu.
            menuStack.RegisterMenuType(Instance.GetType(), container);
            menuStack.Push(Instance, targetGameObject);
        }

        public static void AddTo(SWFComponent swfComponent, MenuStack menuStack, GameObject targetGameObject = null)
        {
            AddTo(swfComponent.Stage, menuStack, targetGameObject);
        }

        public GamesList()
        {
            _background = new MovieClip();
            // Black fill with alpha 191 of 255, about 75% opaque, so the scene behind stays
            // faintly visible.
            _background.Graphics.BeginFill(new Color32(0, 0, 0, 191));
            {
                _background.Graphics.DrawRect
                (
                    0,
                    0,
                    DesignSize.Width,
                    DesignSize.Height
                );
            }
            _background.Graphics.EndFill();
            AddChild(_background);


            _controlPane = new ScrollPane
            {
                LockAxis = true,
                X = 20,
                Y = 20,
                HorizontalScroll = false,
            };
            AddChild(_controlPane);

            // Right-aligned inside the pane's margin. With a pane X of 20 and a design width of
            // 1280, X = 1280 - 100 - 20 = 1160.
            _btnClose = new ControlButton(FontSize)
            {
                Label = "BACK",
                Width = 100,
                X = DesignSize.Width - 100 - _controlPane.X,
                Y = _controlPane.Y
            };
           
            AddChild(_btnClose);

            // Items start empty and are spaced by the pane's Y offset (20). Buttons are only added
            // once OnHostedGames runs.
            _controlList = new DisplayList<ControlButton>(0, new DisplayList<ControlButton>.Config() { Spacing = _controlPane.Y });
            _controlPane.Content = _controlList;

            // OnPush runs Init with the value given to Push, before the menu is shown.
            OnPush = Init;
        }

        public override void SetLanguage()
        {
        }

        protected internal override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);

            _bridge = this.GetBridge<MainBridgeComponent>();

            // Every handler added here has a matching removal in Hide, so repeated show/hide
            // cycles don't stack duplicate handlers.
            TouchHold += OnHold;
            _controlList.TouchTap += OnTap;
            _btnClose.TouchTap += Close;
            _bridge.HostedGamesProvided += OnHostedGames;
            // The request is sent after the HostedGamesProvided subscription, so a reply raised
            // during the call is not missed.
            _bridge.RequestHostedGames();
        }

       

        protected internal override void Hide(Type nextMenu = null)
        {
            base.Hide(nextMenu);
            
            TouchHold -= OnHold;
            _controlList.TouchTap -= OnTap;
            _bridge.HostedGamesProvided -= OnHostedGames;
            // Hide uses the _bridge that Show fetched, so it assumes Show ran first.
            _bridge.StopHostedGamesUpdate();
            _btnClose.TouchTap -= Close;
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            _background.Width = width;
            _background.Height = height;
            
            // The pane takes the left half minus its margins. With width 1280 and height 720 it
            // becomes 640 - 20 = 620 wide and 720 - 40 = 680 tall.
            _controlPane.Width = width / 2 - _controlPane.X;
            _controlPane.Height = height - _controlPane.Y*2;
            
            Align(_btnClose, HorizontalAlignment.Right, VerticalAlignment.Top);
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            // When the menu is put on stage directly rather than through AddTo, it builds its own
            // stack with the parent as container, so Pop calls have a stack to act on.
            if (MenuStack == null)
            {
                MenuStack stack = new MenuStack();
                stack.RegisterMenuType(GetType(), Parent);
                stack.Push(this);	
            }
        }
		
        private string GetGameId(ControlButton button)
        {
            var index = _controlList.IndexOf(button);
            // A button without a matching entry, for example after the list shrank, gives a null
            // id.
            if (index > -1 && index < _gamesList.Count)
                return _gamesList[index];
            return null;
        }

        /// <summary>
        /// Existing buttons are reused. With 5 buttons and 2 games, 3 are popped. With 2 buttons
        /// and 5 games, 3 are added. Then every remaining button is relabelled.
        /// </summary>
        private void OnHostedGames(List<string> gamesList)
        {
            _gamesList = gamesList;
            while (gamesList.Count < _controlList.NumItems)
            {
                _controlList.PopItem();
            }
            while (gamesList.Count > _controlList.NumItems)
            {
                _controlList.AddItem(new ControlButton(FontSize));
            }
            
            for (int i = 0; i < gamesList.Count; i++)
            {
                _controlList.ItemAt(i).Label = gamesList[i];
            }
            
            // Refresh is called after all labels change so the list lays out once.
            _controlList.Refresh();
        }

        private void Close(object sender, TouchEventArgs touchevent)
        {
            MenuStack.Pop();
        }
        private void OnHold(object sender, TouchEventArgs touchevent)
        {
            // A touch-and-hold anywhere on the menu closes it. The null check covers a hold before
            // any stack is attached.
            MenuStack?.Pop();
        }

        private void Init(object param)
        {
            // Only a boxed true gives spectating. Null or false give false, and a boxed value of
            // another type makes the unboxing cast throw.
            _isSpectating = (bool?)param == true;    
        }

        private void OnTap(object sender, TouchEventArgs touchevent)
        {
            if (!(sender is ControlButton button))
                return;
            // The stage component is captured before Pop, since popping may take the menu off the
            // stage.
            SWFComponent swfComponent = Stage.Component;
            MenuStack.Pop();
          
            DebugComponent.GetComponent<WorldExplorerComponent>(swfComponent).Visible = false;
            // The id is looked up after the pop. _gamesList is only replaced by a bridge reply, so
            // the index still matches the tapped button.
            _bridge.JoinGame(GetGameId(button), _isSpectating);
        }
        /// <summary>
        /// Tokens 1 to 7 match the values w assigns to each field name. Any other token at level 0
        /// throws, and other levels are ignored.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, Object value)
        {
            switch (level)
            {
                case 0:
                    switch (token)
                    {
                        case 1:
                            _background = (MovieClip)value;
                            break;
                        case 2:
                            _controlList = (DisplayList<ControlButton>)value;
                            break;
                        case 3:
                            _controlPane = (ScrollPane)value;
                            break;
                        case 4:
                            _btnClose = (ControlButton)value;
                            break;
                        case 5:
                            _bridge = (MainBridgeComponent)value;
                            break;
                        case 6:
                            _gamesList = (List<string>)value;
                            break;
                        case 7:
                            // Unboxes directly, so a value that is not a boxed bool throws.
                            _isSpectating = (Boolean)value;
                            break;
                        default:
                            throw new FastAccessException(token);
                    }
                    break;
            }
        }

        Object IFastAccess.GetFastValue(int token, int level)
        {
            switch (level)
            {
                case 0:
                    switch (token)
                    {
                        case 1:
                            return _background;

                        case 2:
                            return _controlList;

                        case 3:
                            return _controlPane;

                        case 4:
                            return _btnClose;

                        case 5:
                            return _bridge;

                        case 6:
                            return _gamesList;

                        case 7:
                            return _isSpectating;

                        default:
                            throw new FastAccessException(token);
                    }
            }
            // Reached only for a level other than 0. Level 0 either returns or throws.
            return null;
        }
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected static Int32 w(FastTokenKey fastTokenKey, int level)
        {
            // The map is built once on first call. The method is synchronized, so two threads
            // can't both build it.
            if (__FastAccessMap == null) __FastAccessMap = new Dictionary<FastTokenKey, int>(7) {{new FastTokenKey("[UserInterface.dll]UserInterface.Debug.GamesList.GamesList", @"_background"), 1}, {new FastTokenKey("[UserInterface.dll]UserInterface.Debug.GamesList.GamesList", @"_controlList"), 2}, {new FastTokenKey("[UserInterface.dll]UserInterface.Debug.GamesList.GamesList", @"_controlPane"), 3}, {new FastTokenKey("[UserInterface.dll]UserInterface.Debug.GamesList.GamesList", @"_btnClose"), 4}, {new FastTokenKey("[UserInterface.dll]UserInterface.Debug.GamesList.GamesList", @"_bridge"), 5}, {new FastTokenKey("[UserInterface.dll]UserInterface.Debug.GamesList.GamesList", @"_gamesList"), 6}, {new FastTokenKey("[UserInterface.dll]UserInterface.Debug.GamesList.GamesList", @"_isSpectating"), 7}};
            // A key not in the map leaves mappedFastToken at 0.
            __FastAccessMap.TryGetValue(fastTokenKey, out var mappedFastToken);

            // The level goes in the bits from 24 up. Field _controlPane (token 3) at level 1 gives
            // 3 | 16777216 = 16777219, while level 0 returns the token unchanged.
            mappedFastToken |= level << 24;
            return mappedFastToken;
        }
    }
}
