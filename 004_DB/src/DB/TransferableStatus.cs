namespace DB
{
    /// <summary>How a look-up of transferable data (an avatar by its path) went.</summary>
    public enum TransferableStatus
    {
        Success,
        NotFound,
    }
}
