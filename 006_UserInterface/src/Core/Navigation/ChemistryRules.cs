/*
 * Carries one int property, wild, which is 0 when an instance is created.
 */
namespace UserInterface.Core.Navigation
{
    public class ChemistryRules
    {
        public int wild { get; set; }
    }
}
