/*
 * Gives PermanentBase a settable Enabled flag.
 */
namespace UserInterface.Permanent.Common
{
    partial class PermanentBase
    {
        public bool Enabled { get; set; }
    }
}
