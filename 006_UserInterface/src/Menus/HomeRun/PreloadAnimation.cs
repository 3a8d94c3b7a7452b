/*
 * A partial MovieClip with IFastAccess support that holds a player AthleteCardSmall, a ready
 * message clip and three tip clips. It offers SetLanguage and SetCard, which takes
 * AthleteCardBaseData. As a partial class, its members merge with any other PreloadAnimation
 * declaration in the same namespace and assembly.
 */
namespace UserInterface.Menus.HomeRun
{
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Events;
	using Ixtarex.Engine.UI.Flash.Text;
	using UserInterface;
	using UserInterface.Menus.Shared.Cards;
	using System.Collections.Generic;

    public partial class PreloadAnimation : MovieClip, IFastAccess
    {
        /// <summary>
        /// Public display fields, each null until assigned.
        /// </summary>
        public AthleteCardSmall playerCard;
        public MovieClip readyMessage;
        public MovieClip preloadTip1;
        public MovieClip preloadTip2;
        public MovieClip preloadTip3;

        #region fastaccess

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PreloadAnimation() { }

        /// <summary>
        /// Declared public and not as an override, since MovieClip is the base here rather than
        /// MenuPlus.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLanguage() { }

        /// <summary>
        /// Receives only card data; unlike HRStarSelectMenu.SetCard, no AthleteCardSmall argument
        /// is passed because the class holds its own playerCard.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetCard(AthleteCardBaseData data) { }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        #endregion
    }
}
