namespace UserInterface.Core.Navigation
{
    public class Archetype
    {
        public object parentArchetype { get; set; }

        public object textureName { get; set; }
    }
}
