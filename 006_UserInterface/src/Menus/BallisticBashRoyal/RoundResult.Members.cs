using Ixtarex.Aspects;

namespace UserInterface.Menus.BallisticBashRoyal
{
    partial class RoundResult
    {
        /// <summary>Takes the panel off the round result screen (which hides it when the screen goes).</summary>
        public void Hide()
        {
            Visible = false;
        }

        /// <summary>Puts the panel back on screen (shown) or off it.</summary>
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
