/*
 * Concrete loading screen implementing ILoadingScreen. It hides by disabling itself and toggling
 * itself off. When resized while its loading clip is still playing, it first moves that clip to
 * the "end" frame and stops it, then runs the base sizing. Its Hide overloads accept an animation
 * flag or serve as a tween completion callback, and all of them end in the parameterless Hide.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Debugging;
using Ixtarex.Casper.Display;
using Ixtarex.CasperUI;
using Ixtarex.Engine.DB;
using DB;
using Ixtarex.Engine.UI.Flash.Display;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using UnityEngine.SceneManagement;

namespace UserInterface.Permanent.Loading
{
    public partial class LoadingScreen : LoadingBase, ILoadingScreen, IFastAccess
    {
        /// <summary>
        /// Folder path for loading-screen assets.
        /// </summary>
        private const string BACKGROUND_FOLDER = "Assets/UI/Loading/";

        private MovieClip loadingProgress;

        private Image _content;
        private Image _logo;
        private float _logoY;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadingScreen()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void World_LoadingProgressChanged(object sender, float progress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide(bool animated)
        {
            Hide();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Hide()
        {
            this.Enabled = false;
            // Goes beyond LoadingBase.Hide, which only disables, by also toggling the screen off.
            this.Toggle(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetSize(Stage stage)
        {
            // Stops the loading animation on its "end" frame before the layout changes.
            if (this.loading.isPlaying)
                this.loading.gotoAndStop("end");

            base.SetSize(stage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetLanguage()
        {
        }

        /// <summary>
        /// Signature matches a tween callback; both arguments are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Hide(Tween tween, object param)
        {
            this.Hide();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
