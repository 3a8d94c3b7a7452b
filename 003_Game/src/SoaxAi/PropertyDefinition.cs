namespace SoaxAi
{
    /// <summary>
    /// One entry of a "Properties" list in the AI settings JSON.
    /// </summary>
    public class PropertyDefinition
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
