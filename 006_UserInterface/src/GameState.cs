using System;
using UserInterface.Core;

namespace UserInterface
{
    public class GameState
    {
        public static bool IsProfileLoaded()
        {
            return default;
        }

        public static void LoadMenu<T>(ParameterContainer parameterContainer)
        {
        }

        public static void LoadMenu(Type value0, ParameterContainer parameters)
        {
        }

        public static void LoadPreviousMenu(ParameterContainer returnMenu)
        {
        }

        public static GameState.ControllerType Controller { get; set; }

        public static GameState Current { get; set; }

        public object Destination { get; set; }

        public class ControllerType
        {
            public void LoadMenu<T>(object value0, object value1, Type value2)
            {
            }
        }
    }
}
