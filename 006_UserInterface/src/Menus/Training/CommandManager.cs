using System;
using System.Collections.Generic;
using Ixtarex.Casper.Animation;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Training
{
    /// <summary>
    /// The training menu's command queue: commands run one after another in the order they were added (one
    /// added while another runs waits for it); a delayed command joins the queue after that many milliseconds.
    /// </summary>
    public static class CommandManager
    {
        private static readonly Queue<Action> s_commands = new Queue<Action>();
        private static bool s_running;

        public static void AddCommand(Action command)
        {
            s_commands.Enqueue(command);
            if (s_running)
                return;
            s_running = true;
            try
            {
                while (s_commands.Count > 0)
                    s_commands.Dequeue()();
            }
            finally
            {
                s_running = false;
            }
        }

        public static void AddCommand(Action<object> command, object param = null, int delayMilliseconds = 0)
        {
            if (delayMilliseconds <= 0)
                AddCommand(() => command(param));
            else
                new Timer(_ => AddCommand(() => command(param))).Start(delayMilliseconds / 1000f);
        }

        /// <summary>Plays a clip with the tween that drives it.</summary>
        public static void AddCommand(Action play, Tween tween)
        {
            AddCommand(() =>
            {
                play();
                tween.start();
            });
        }
    }
}
