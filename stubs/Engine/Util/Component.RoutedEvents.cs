// Stand-in: routed events raised on a component: the component is a node of the route, under its
// game object (handlers added on it hear them first, then its object's and the world's).
using Ixtarex.Util;

namespace Ixtarex.Engine
{
    public abstract partial class Component : IRoutedEventNode
    {
        private RoutedEventHandlers routedHandlers;

        IRoutedEventNode IRoutedEventNode.ParentNode
        {
            get { return GameObject; }
        }

        RoutedEventHandlers IRoutedEventNode.Handlers
        {
            get { return routedHandlers ??= new RoutedEventHandlers(); }
        }

        public void RaiseEvent<T>(RoutedEvent<T> evt, T args)
        {
            RoutedEventHandlers.Raise(this, evt, args);
        }
    }
}
