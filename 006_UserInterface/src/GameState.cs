using System;
using Ixtarex.Casper.Navigation;
using UserInterface.Core;

namespace UserInterface
{
    /// <summary>
    /// The navigation the baseball menus go through: each menu asked for becomes the current state,
    /// with the parameters it is loaded with and the state it was reached from, and is pushed on the
    /// menu stack the menus are shown on.
    /// </summary>
    public class GameState
    {
        private GameState(Type destination, ParameterContainer parameters, GameState previous)
        {
            Destination = destination;
            Parameters = parameters;
            Previous = previous;
        }

        /// <summary>The stack the menus are pushed on; a root sets it.</summary>
        public static MenuStack Stack { get; set; }

        /// <summary>The state navigation is in, null before the first menu is loaded.</summary>
        public static GameState Current { get; private set; }

        /// <summary>The navigation itself, for callers that load through it.</summary>
        public static GameStateController Controller { get; } = new GameStateController();

        /// <summary>Whether a player profile was loaded; the root that loads it sets it.</summary>
        public static bool ProfileLoaded { get; set; }

        /// <summary>The menu this state shows.</summary>
        public Type Destination { get; }

        /// <summary>The parameters the menu was loaded with (may be null).</summary>
        public ParameterContainer Parameters { get; }

        /// <summary>The state this one was reached from.</summary>
        public GameState Previous { get; }

        public static bool IsProfileLoaded()
        {
            return ProfileLoaded;
        }

        public static void LoadMenu<T>(ParameterContainer parameters) where T : Ixtarex.Engine.UI.Flash.Display.DisplayObject
        {
            LoadMenu(typeof(T), parameters);
        }

        /// <summary>Makes the menu the current state and pushes it with the parameters.</summary>
        public static void LoadMenu(Type menuType, ParameterContainer parameters)
        {
            Current = new GameState(menuType, parameters, Current);
            Stack.Push(menuType, parameters);
        }

        /// <summary>
        /// Goes back to the state the current one was reached from; the menu shown again gets the
        /// parameters given here. Without a previous state nothing changes.
        /// </summary>
        public static void LoadPreviousMenu(ParameterContainer parameters)
        {
            if (Current == null || Current.Previous == null)
                return;
            GameState previous = Current.Previous;
            Current = new GameState(previous.Destination, parameters, previous.Previous);
            Stack.Pop(parameters);
        }

        /// <summary>Forgets every state (the stack is left as it is).</summary>
        public static void Reset()
        {
            Current = null;
        }
    }
}
