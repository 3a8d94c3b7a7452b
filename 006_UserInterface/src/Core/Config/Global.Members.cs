/*
 * Adds an untyped static AD_ON_CLOSED value to partial Global, settable from anywhere in the
 * process.
 */
namespace UserInterface.Core.Config
{
    partial class Global
    {
        public static object AD_ON_CLOSED { get; set; }
    }
}
