/*
 * Extends DB.Athlete with an untyped locFullNameID property, null until assigned.
 */
namespace UserInterface.Core.Navigation
{
    public class Manager : DB.Athlete
    {
        public object locFullNameID { get; set; }
    }
}
