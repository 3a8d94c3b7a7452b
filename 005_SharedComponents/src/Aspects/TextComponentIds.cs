namespace SharedComponents.Aspects
{
    /// <summary>
    /// The ids by which the UI's text fields are reached through their component (see
    /// ComponentIdAccessAttribute).
    /// </summary>
    public enum TextComponentIds
    {
        CommonTextId,
    }
}
