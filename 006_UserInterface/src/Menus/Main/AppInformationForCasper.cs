/*
 * Holds one untyped UserCode; CoreEngine's PackAppForCasper returns this type.
 */
namespace UserInterface.Menus.Main
{
    public class AppInformationForCasper
    {
        public object UserCode { get; set; }
    }
}
