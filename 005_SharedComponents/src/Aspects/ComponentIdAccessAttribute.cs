using System;

namespace SharedComponents.Aspects
{
    /// <summary>
    /// Marks a UI field that is reached through the text component of the given id.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ComponentIdAccessAttribute : Attribute
    {
        public ComponentIdAccessAttribute(TextComponentIds id)
        {
            Id = id;
        }

        public TextComponentIds Id { get; }
    }
}
