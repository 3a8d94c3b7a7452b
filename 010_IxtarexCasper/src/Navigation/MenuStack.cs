using System;
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Casper.Navigation
{
    /// <summary>
    /// Stack that handles a second level navigation and comes with
    /// builtin support to show and hide menu animations.
    /// </summary>
    public class MenuStack
    {
        /// <summary>
        /// Requests wait here while Busy is set and run in order once it clears. Each action may
        /// set Busy again, which holds back the rest.
        /// </summary>
        private readonly Queue<Action> _actionQueue;
        private readonly Dictionary<Type, DisplayObjectContainer> _containers;
        private readonly List<Menu> _stack;

        private Menu _targetMenu;
        private object _targetParam;

        private MenuStackEventHandler _stackChanged;
        private bool _busy;

        public MenuStack()
        {
            _actionQueue = new Queue<Action>();
            _containers = new Dictionary<Type, DisplayObjectContainer>();
            _stack = new List<Menu>();
        }

        /// <summary>
        /// Event that is dispatched whenever the stack changes.
        /// </summary>
        public event MenuStackEventHandler StackChanged
        {
            add => _stackChanged += value;
            remove => _stackChanged -= value;
        }

        /// <summary>
        /// Register a menu type with its parent container.
        /// Menus that are added with this stack need to be registered
        /// with a container where they can be placed and removed from
        /// the display list.
        /// </summary>
        /// <param name="menuType">Menu type.</param>
        /// <param name="container">
        /// Parent container.
        /// </param>
        public void RegisterMenuType(Type menuType, DisplayObjectContainer container)
        {
            _containers[menuType] = container;
        }

        /// <summary>
        /// Push a Menu.
        /// </summary>
        /// <param name="menu">Menu instance.</param>
        /// <param name="param">
        /// User defined object to give whomever
        /// shows the menu more arguments.
        /// </param>
        /// <param name="group">
        /// Arbitrary string that is not used by the stack
        /// but can be queried with the Name property later on.
        /// </param>
        public void Push(Menu menu, object param = null, string group = null)
        {
            // The menu type is read when the action runs, not at call time. The action runs now
            // only if nothing ahead of it in the queue leaves the stack busy.
            _actionQueue.Enqueue(() => SetTopMenu(menu.GetType(), param, group, null, menu));

            // Stops as soon as an action sets Busy. The Busy setter drains the rest once the
            // transition ends.
            while (!Busy && _actionQueue.Count > 0)
                _actionQueue.Dequeue().Invoke();
        }

        /// <summary>
        /// Push a Menu by type.
        /// </summary>
        /// <param name="menuType">Menu type.</param>
        /// <param name="param">
        /// User defined object to give whomever
        /// shows the menu more arguments.
        /// </param>
        /// <param name="group">
        /// Arbitrary string that is not used by the stack
        /// but can be queried with the Name property later on.
        /// </param>
        /// <param name="name">
        /// Optional name identifier.
        /// This is required, if multiple menus of the same type
        /// are on the stack, and they should be treated as different ones.
        /// For this to work, any calls to this stack, need to have the
        /// same name for the same instance specified.
        /// </param>
        public void Push(Type menuType, object param = null, string group = null, string name = null)
        {
            _actionQueue.Enqueue(() => SetTopMenu(menuType, param, group, name, null));

            while (!Busy && _actionQueue.Count > 0)
                _actionQueue.Dequeue().Invoke();
        }

        /// <summary>
        /// Pop the top menu.
        /// </summary>
        /// <param name="param">
        /// User defined object to give whomever
        /// shows the new top menu more arguments.
        /// </param>
        public void Pop(object param = null)
        {
            _actionQueue.Enqueue(() =>
            {
                // Busy is set first so that nothing queued runs while the stack is in the middle
                // of changing.
                Busy = true;

                // Precondition: the stack must not be empty when this action runs. On an empty
                // list the index is -1 and the list access throws.
                var menu = _stack[_stack.Count - 1];
                _stack.RemoveAt(_stack.Count - 1);

                // The menu now exposed becomes the target. It is null when the last menu was
                // popped, and then ShowTargetMenu only clears Busy.
                _targetMenu = Top;
                _targetParam = param;
                _stackChanged?.Invoke(this, new StackEventArgs(ActionType.Pop, menu, Top, param));

                // Both this handler and RemoveMenu, which RemoveFromParent subscribes, run when
                // the popped menu finishes fading out.
                menu.OnFadedOut += ShowTargetMenu;
                RemoveFromParent(menu);
            });

            while (!Busy && _actionQueue.Count > 0)
                _actionQueue.Dequeue().Invoke();
        }

        /// <summary>
        /// Pop all menus above the given menu type.
        /// </summary>
        /// <param name="menuType">Menu type.</param>
        /// <param name="menuName">
        /// Optional name identifier.
        /// See <see cref="Push(Type,object,string,string)" />
        /// for an explanation.
        /// </param>
        /// <param name="param">
        /// User defined object to give whomever
        /// shows the menu more arguments.
        /// </param>
        /// <exception cref="ArgumentException">
        /// No matching menu is on the stack;
        /// i.e. none in <paramref name="menuType" /> and
        /// <paramref name="menuName" />.
        /// </exception>
        public void PopAllAbove(Type menuType, string menuName = null, object param = null)
        {
            _actionQueue.Enqueue(() =>
            {
                var index = -1;
                // Searches from the top down, so the highest matching menu is chosen when several
                // match.
                for (var i = _stack.Count - 1; i >= 0; i--)
                {
                    var menu = _stack[i];
                    // The runtime type must equal menuType exactly, so subclasses do not match. A
                    // null menuName matches any name.
                    if (menu.GetType() == menuType && (menuName == null || menu.Name == menuName))
                    {
                        index = i;
                        break;
                    }
                }

                if (index == -1)
                {
                    // This throws from inside whatever drain loop runs the action, which may be a
                    // later call or the Busy setter. Actions queued behind it stay in the queue.
                    throw new ArgumentException("No matching menu type on the stack.", nameof(menuType));
                }

                var targetMenu = _stack[index];
                var top = _stack[_stack.Count - 1];
                // The target is already on top. No event is raised and Busy is left unchanged, so
                // draining continues.
                if (top == targetMenu)
                    return;

                // Menus between the target and the top are dropped without a fade. For example,
                // with [A, B, C, D] and target B at index 1, this removes C and D, then fades out
                // D.
                _stack.RemoveRange(index + 1, _stack.Count - index - 1);

                Busy = true;
                _targetMenu = targetMenu;
                _targetParam = param;

                _stackChanged?.Invoke(this, new StackEventArgs(ActionType.Pop, top, targetMenu, _targetParam));

                // Once the top has faded, the target is re-parented and faded in. PushTargetMenu
                // does not add it again because it is already Top.
                top.OnFadedOut += PopAllAboveAndShowTargetMenu;
                RemoveFromParent(top);
            });

            while (!Busy && _actionQueue.Count > 0)
                _actionQueue.Dequeue().Invoke();
        }

        /// <summary>
        /// Pop all menus.
        /// </summary>
        public void PopAll()
        {
            for (var i = Count; i > 0; i--)
                Pop();
        }

        /// <summary>
        /// The current top menu.
        /// </summary>
        public Menu Top => _stack.Count == 0 ? null : _stack[_stack.Count - 1];

        /// <summary>
        /// Whether the menu stack is busy with an action
        /// and ignores requests to do more action. This is
        /// useful to prevent multiple actions being done
        /// that pile up action queue events.
        /// </summary>
        public bool Busy
        {
            get => _busy;
            private set
            {
                _busy = value;

                // Clearing Busy drains the queue. An action that sets Busy again ends the loop.
                while (!_busy && _actionQueue.Count > 0)
                    _actionQueue.Dequeue().Invoke();
            }
        }

        /// <summary>
        /// The number of menus on the stack.
        /// </summary>
        public int Count => _stack.Count;

        /// <summary>
        /// The current top fades out but stays on the stack. The new menu is only added in
        /// PushTargetMenu, after that fade has finished.
        /// </summary>
        private void SetTopMenu(Type menuType, object param, string group, string name, Menu menu)
        {
            if (Count > 0)
            {
                RemoveFromParent(Top);
            }

            if (menu == null)
            {
                // menuType needs a public parameterless constructor and must derive from Menu, or
                // the cast throws. Only menus created here get the name.
                menu = (Menu) Activator.CreateInstance(menuType);
                menu.Name = name;
            }

            menu.Group = group;
            menu.MenuStack = this;
            // When the stack is empty, previousMenu is null and the new menu is shown at once
            // without waiting for a fade.
            AddToStack(menu, param, Count > 0 ? Top : null);
        }

        private void RemoveFromParent(Menu menu)
        {
            Busy = true;
            // RemoveMenu unsubscribes itself, so each subscription removes the menu once.
            menu.OnFadedOut += RemoveMenu;

            menu.StartFadeOutLong();
        }

        private void RemoveFromStack(Menu menu)
        {
            _stack.Remove(menu);
        }

        private void RemoveMenu(object sender)
        {
            var menu = (Menu) sender;
            // Unsubscribing first keeps a later fade-out of the same menu from calling Remove
            // again.
            menu.OnFadedOut -= RemoveMenu;
            menu.Remove();
        }

        private void PopAllAboveAndShowTargetMenu(object sender)
        {
            var menu = (Menu) sender;
            menu.OnFadedOut -= PopAllAboveAndShowTargetMenu;

            ShowTargetMenu();
        }

        private void PushTargetMenu(object sender = null)
        {
            // A container must be registered for the menu's exact runtime type, or the dictionary
            // lookup throws.
            _targetMenu.Parent = _containers[_targetMenu.GetType()];
            _targetMenu.OnShown += OnShown;
            _targetMenu.StartFadeInLong(_targetParam);

            // After a pop the target is already Top, so it is not added a second time.
            if (Top != _targetMenu)
                _stack.Add(_targetMenu);
        }

        private void AddToStack(Menu menu, object param, Menu previousMenu)
        {
            _targetMenu = menu;
            _targetMenu.X = _targetMenu.Y = 0;
            ShowMenu(menu, previousMenu, param);
        }

        private void ShowTargetMenu(object sender = null)
        {
            // The sender is null when this is called directly, for example when there is no
            // previous menu to wait for.
            if (sender is Menu fadedMenu)
            {
                fadedMenu.OnFadedOut -= ShowTargetMenu;
            }

            // There is nothing to fade in, so OnShown will never run. Busy has to be cleared here
            // instead.
            if (_targetMenu == null)
            {
                _targetParam = null;
                Busy = false;
                return;
            }

            PushTargetMenu(sender);
        }

        private void ShowMenu(Menu targetMenu, Menu previousMenu, object param)
        {
            Busy = true;
            _targetParam = param;

            // Listeners are told of the push before any fade starts.
            _stackChanged?.Invoke(this, new StackEventArgs(ActionType.Push, previousMenu, targetMenu, param));

            if (previousMenu == null)
            {
                ShowTargetMenu();
                return;
            }

            // SetTopMenu already started this fade-out. The new menu appears only after the old
            // one is gone.
            previousMenu.OnFadedOut += ShowTargetMenu;
        }

        private void OnShown(object sender)
        {
            var menu = (Menu) sender;
            menu.OnShown -= OnShown;
            // Finalize runs at most once per menu, even if it is shown again after a pop.
            if (!menu.Finalized)
            {
                menu.Finalize();
            }

            _targetMenu = null;
            _targetParam = null;

            // This ends the transition and runs any queued requests.
            Busy = false;
        }

        /// <summary>
        /// Event arguments on stack changes.
        /// </summary>
        public class StackEventArgs : EventArgs
        {
            public StackEventArgs(ActionType type, Menu oldTopMenu, Menu newTopMenu, object param = null)
            {
                Type = type;
                OldTopMenu = oldTopMenu;
                NewTopMenu = newTopMenu;
                Param = param;
            }

            /// <summary>
            /// Type of the action that caused the menu stack change.
            /// </summary>
            public ActionType Type { get; internal set; }

            /// <summary>
            /// Arbitrary parameter that the caller of the event
            /// can give along to be forwarded, e.g. for menu inits.
            /// </summary>
            public object Param { get; internal set; }

            /// <summary>
            /// The top menu before the action.
            /// </summary>
            public Menu OldTopMenu { get; internal set; }

            /// <summary>
            /// The top menu after the action.
            /// </summary>
            public Menu NewTopMenu { get; internal set; }
        }

        public delegate void MenuStackEventHandler(object sender, StackEventArgs e);

        /// <summary>
        /// Menu stack action type for the StackChanged event.
        /// </summary>
        public enum ActionType
        {
            /// <summary>
            /// When push was called.
            /// </summary>
            Push = 0,

            /// <summary>
            /// When pop or PopAllAbove was called.
            /// </summary>
            Pop = 1
        }
    }
}
