/*
 * A sort-order panel holding one AthleteFiltersOrder per sort key, along with the current
 * orderType and sort direction. OrderChange and PressBack only pass their arguments on to
 * OrderChanged and BackPressed subscribers. Those subscribers are kept in private delegate fields
 * behind explicit add and remove accessors.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;
using Newtonsoft.Json.Serialization;

// ReSharper disable once CheckNamespace
namespace UserInterface.Menus.Shared.Rooms
{
    public class AthleteOrders : MovieClip
    {
        private OrderChangeDelegate orderChangedHandler;
        private BackPressedDelegate backPressedHandler;
        
        public List<AthleteFiltersOrder> orderButtons;
        
        public AthleteFiltersOrder orderByRarity;
        
        public AthleteFiltersOrder orderByOverall;
        public AthleteFiltersOrder orderByStat1;
        public AthleteFiltersOrder orderByStat2;
        public AthleteFiltersOrder orderByStat3;
        public AthleteFiltersOrder orderByStat4;

        /// <summary>
        /// OrderChange does not write orderType or ascendingOrder, so any code that relies on the
        /// current order must set these fields itself.
        /// </summary>
        public OrderType orderType;
        public bool ascendingOrder;

        private bool isPitcher;

        public void OrderChange(OrderType orderType, bool isAscendent)
        {
            // Raises the event with the arguments exactly as given; when there are no subscribers,
            // the null-conditional call does nothing.
            orderChangedHandler?.Invoke(orderType, isAscendent);
        }
        public event OrderChangeDelegate OrderChanged
        {
            add => orderChangedHandler = (OrderChangeDelegate)global::System.Delegate.Combine(orderChangedHandler, value);
            remove => orderChangedHandler = (OrderChangeDelegate)global::System.Delegate.Remove(orderChangedHandler, value);
        }
        
        public void PressBack(object obj)
        {
            backPressedHandler?.Invoke(obj);
        }
        public event BackPressedDelegate BackPressed
        {
            // NoInlining keeps the JIT from inlining these accessors. Otherwise subscribing and
            // unsubscribing work like OrderChanged, adding the handler to or removing it from the
            // private field.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add => backPressedHandler = (BackPressedDelegate)global::System.Delegate.Combine(backPressedHandler, value);
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove => backPressedHandler = (BackPressedDelegate)global::System.Delegate.Remove(backPressedHandler, value);
        }

        public delegate void BackPressedDelegate(object obj);
        public delegate void OrderChangeDelegate(OrderType orderType, bool isAscendent);
    }
}
