using System;
using Ixtarex.Casper.Navigation;
using UserInterface.Core;

namespace UserInterface
{
    /// <summary>Loads menus through <see cref="GameState"/> for callers that hold the controller.</summary>
    public class GameStateController
    {
        /// <summary>
        /// Loads the destination menu (the type argument when no destination is given), with the
        /// parameters when they are a <see cref="ParameterContainer"/>.
        /// </summary>
        public void LoadMenu<T>(object parameters, object source, Type destination) where T : Menu
        {
            GameState.LoadMenu(destination ?? typeof(T), parameters as ParameterContainer);
        }
    }
}
