using Ixtarex.Aspects;

namespace UserInterface.Menus.BallisticBashRoyal
{
    partial class RoundResult
    {
        /// <summary>Puts the panel back on screen (shown) or off it (the clips' own Hide takes it off).</summary>
        public void Show(bool shown)
        {
            Visible = shown;
        }

        /// <summary>The panel's member under the fast-access token (one its map does not hold throws).</summary>
        public object GetFastValue(int token)
        {
            return ((IFastAccess)this).GetFastValue(token, 0);
        }
    }
}
