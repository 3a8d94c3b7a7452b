/*
 * Pairs an untyped textureName with a parent archetype, null until set, whose only member is an
 * untyped locRarityTextId.
 */
namespace UserInterface.Core.Navigation
{
    public class Archetype
    {
        public Archetype.ParentArchetypeData parentArchetype { get; set; }

        public object textureName { get; set; }

        public class ParentArchetypeData
        {
            public object locRarityTextId { get; set; }
        }
    }
}
