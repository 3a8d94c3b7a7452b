namespace Ixtarex.Casper.Utility
{
    public partial class ProgressTimer
    {
        /// <summary>The menus' name for Kill: the timer stops and leaves the running ones.</summary>
        public void Dispose() => Kill();
    }
}
