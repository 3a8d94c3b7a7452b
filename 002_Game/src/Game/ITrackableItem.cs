namespace Game
{
    internal interface ITrackableItem
    {
        /// <summary>
        /// The item name this object is tracked under.
        /// </summary>
        GameTrackingComponent.ItemName TrackingId { get; }
    }
}
