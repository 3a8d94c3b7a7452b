/*
 * Base for loading panels. SetUp assigns the stage click sound from the app instance when one
 * exists and starts the loading clip through FakeSilentAnimations.SilentPlayMC. Hide disables the
 * panel, and Dispose unhooks the culling-bounds callback before the base cleanup. SetLanguage,
 * UpdateLocalData and UpdateRemoteData are virtual hooks taking any number of arguments. The
 * flipped flag and loadingX/loadingY are protected values for subclasses.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Debugging;
using Ixtarex.Casper.Utils;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Permanent.Common;

namespace UserInterface.Permanent.Loading
{
    public partial class LoadingBase : PermanentBase, IFastAccess
    {
        public MovieClip loading;
        protected float loadingY;
        protected float loadingX;

        protected bool flipped;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadingBase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadingBase_AddedToStage(object sender, EventArgs e)
        {
            // Assigns the shared culture translation module as the panel's translation source.
            this.Translation = CultureTranslationModule.Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Hide()
        {
            this.Enabled = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // Checks the helper instance first. If it is gone, unregistering is skipped and
            // base.Dispose still runs.
            if (CullingGroupHelper.Instance != null)
                CullingGroupHelper.Instance.UnRegisterBoundsEvent(this.OnCameraBoundingState);

            base.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetLanguage()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetSize(Stage stage)
        {
            base.SetSize(stage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetUp(params object[] args)
        {
            // Without an App instance the current click sound is left in place.
            if (UserInterface.App.Instance != null)
                Stage.ClickSnd = new SoundAsset(audio: UserInterface.App.Instance.mclick);

            FakeSilentAnimations.SilentPlayMC(this.loading);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void UpdateLocalData(params object[] args)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void UpdateRemoteData(params object[] args)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
