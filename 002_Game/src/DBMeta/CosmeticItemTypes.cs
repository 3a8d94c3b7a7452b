namespace DBMeta
{
    /// <summary>The kinds of vanity item.</summary>
    public enum CosmeticItemTypes
    {
    }
}
