namespace UserInterface
{
    /// <summary>The easing a baseball menu animation runs with (the options and match options screens name Linear).</summary>
    public enum TweenType
    {
        Linear
    }
}
