using System;

namespace UserInterface.Menus.Options
{
    /// <summary>What a button does when released: the action, called with the parameter it is executed with.</summary>
    public class Command
    {
        private readonly Action<object> execute;

        public Command(Action<object> execute)
        {
            this.execute = execute;
        }

        public void Execute(object parameter)
        {
            execute?.Invoke(parameter);
        }
    }
}
