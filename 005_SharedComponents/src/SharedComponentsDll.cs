namespace SharedComponents
{
    /// <summary>
    /// Module marker: typeof(SharedComponentsDll) names this part's code without depending on any
    /// other type.
    /// </summary>
    public class SharedComponentsDll
    {
    }
}
