// Stand-in: the engine's routed events. A handler is added on a node (a world or a game object);
// raising an event on a node calls the node's handlers, then, when bubbling, those of its parents
// up to the world.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Util
{
    public enum RoutingStrategy
    {
        Direct,
        Bubbling,
        Tunneling,
    }

    public class RoutedEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public IRoutedEventNode Source { get; set; }
    }

    public delegate void RoutedEventHandler<T>(IRoutedEventNode sender, T e);

    public abstract class RoutedEvent
    {
        public RoutingStrategy Strategy { get; }

        protected RoutedEvent(RoutingStrategy strategy)
        {
            Strategy = strategy;
        }
    }

    public class RoutedEvent<T> : RoutedEvent
    {
        public RoutedEvent() : this(RoutingStrategy.Bubbling) { }

        public RoutedEvent(RoutingStrategy strategy) : base(strategy) { }
    }

    public interface IRoutedEventNode
    {
        IRoutedEventNode ParentNode { get; }
        RoutedEventHandlers Handlers { get; }
    }

    /// <summary>The handlers a node holds, by event.</summary>
    public class RoutedEventHandlers
    {
        private readonly Dictionary<RoutedEvent, List<Delegate>> handlers = new Dictionary<RoutedEvent, List<Delegate>>();

        public void Add(RoutedEvent evt, Delegate handler)
        {
            if (handler == null)
                return;
            if (!handlers.TryGetValue(evt, out var list))
                handlers[evt] = list = new List<Delegate>();
            list.Add(handler);
        }

        public void Remove(RoutedEvent evt, Delegate handler)
        {
            if (handlers.TryGetValue(evt, out var list))
                list.Remove(handler);
        }

        public IEnumerable<Delegate> Get(RoutedEvent evt)
        {
            return handlers.TryGetValue(evt, out var list) ? list.ToList() : Enumerable.Empty<Delegate>();
        }

        /// <summary>Raises evt with args on node, along the route its strategy gives.</summary>
        public static void Raise<T>(IRoutedEventNode node, RoutedEvent<T> evt, T args)
        {
            var route = new List<IRoutedEventNode>();
            for (var n = node; n != null; n = n.ParentNode)
            {
                route.Add(n);
                if (evt.Strategy == RoutingStrategy.Direct)
                    break;
            }
            if (evt.Strategy == RoutingStrategy.Tunneling)
                route.Reverse();
            var routed = args as RoutedEventArgs;
            if (routed != null && routed.Source == null)
                routed.Source = node;
            foreach (var n in route)
            {
                foreach (RoutedEventHandler<T> handler in n.Handlers.Get(evt))
                {
                    handler(node, args);
                }
                if (routed != null && routed.Handled)
                    break;
            }
        }
    }
}
