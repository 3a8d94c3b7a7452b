namespace DBGame
{
    /// <summary>The tracking names of gear; GameTrackingComponent parses GearItem.m_trackingId into one.</summary>
    public enum TrackingIds
    {
    }
}
