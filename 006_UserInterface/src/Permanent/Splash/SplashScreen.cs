/*
 * Runs a timed splash sequence and raises Finished at the end. Show starts a chain in which each
 * step schedules the next through a timer, a frame event or a fade callback. First a black
 * full-screen background is drawn and the screen is blocked. On the next frame a delay starts, and
 * then the first splash entry is loaded as an aspect-fitted image. The image fades in, pauses,
 * fades out and is removed. After a further wait the background fades out, Finished is invoked and
 * the timer is destroyed.
 */
using UserInterface.Permanent.Common;
namespace UserInterface.Permanent.Splash
{
    using Ixtarex.Casper.Display;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Events;
    using System.Collections.Generic;
    using System;
    using System.Runtime.CompilerServices;
    using Game;
    using Ixtarex.Aspects;

    public partial class SplashScreen : PermanentBase, IFastAccess
    {
        /// <summary>
        /// Holds one entry, the token that SetFastValue's switch uses to assign Finished.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{{new FastTokenKey(0xa550cfd, "Finished"), 0x128}};

        public event SplashScreenFinishedDelegate Finished;

        public delegate void SplashScreenFinishedDelegate();

        private const int APPLE_FADE_IN_TIME = 250;
        private const int APPLE_DURATION_TIME = 2000;
        private const int APPLE_FADE_OUT_TIME = 250;
        private const int DELAY_BETWEEN_SPLASH_TIME = 200;

        private const int GL_FADE_IN_TIME = 250;
        private const int GL_DURATION_TIME = 2000;
        private const int GL_FADE_OUT_TIME = 250;
        private const int BG_FADE_OUT_TIME = 250;

        private const int GAME_WELCOME_SCREEN_DELAY = 1500;

        private const string SPLASH_FOLDER = "Assets/UI/SplashScreen/";

        /// <summary>
        /// The wait between the first frame and the splash image appearing.
        /// </summary>
        private int START_DELAY_TIME = 1000;

        #region Components

        private Image _ixtarexSplash;
        private Sprite _background;

        #endregion

        /// <summary>
        /// Only entry 0 is read, so the list needs at least one element before Step2 runs.
        /// </summary>
        private readonly List<SplashScreenData> ixtarexSplashList;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SplashScreen()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Show()
        {
            start_transition(new TimerCallback(this.Step0));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetSize(Stage stage)
        {
            base.SetSize(stage);
        }

        /// <summary>
        /// Fits the image inside the target screen at 16:9 and centers it on the other axis. On a
        /// 1440x1080 screen (ratio 1.33) the image becomes 1440x810, with y 135 above
        /// TargetBounds.y. On a 2400x1080 screen it becomes 1920x1080, with x 240 past
        /// TargetBounds.x.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetImage(Image image, SplashScreenData splashData)
        {
            float resultAspectRatio = 16.0f / 9.0f;
            float screenAspectRatio = TargetScreenSize.x / TargetScreenSize.y;

            splashData.resultAspectRatio = resultAspectRatio;

            if (screenAspectRatio <= resultAspectRatio)
            {
                image.width = TargetScreenSize.x;
                image.height = TargetScreenSize.x / resultAspectRatio;
                image.x = TargetBounds.x;
                image.y = (TargetScreenSize.y - image.height) / 2 + TargetBounds.y;
            }
            else
            {
                image.height = TargetScreenSize.y;
                image.width = TargetScreenSize.y * resultAspectRatio;
                image.x = (TargetScreenSize.x - image.width) / 2 + TargetBounds.x ;
                image.y = TargetBounds.y;
            }

            // Loading and adding the image happen only after its size and position are set.
            image.load(splashData.file);
            addChild(image);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Step0(object obj)
        {
            _background = new Sprite();
            _background.graphics.beginFill(0x0);
            // The rectangle starts at minus half the screen size on each axis, so it is centered
            // on the sprite's origin.
            _background.graphics.drawRect(TargetScreenSize.x / -2, TargetScreenSize.y / -2, TargetScreenSize.x, TargetScreenSize.y);
            _background.graphics.endFill();
            addChild(_background);
            BlockScreen();
            addEventListener("enterFrame", new EnterFrameEventHandler(this.Step1));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Step1(object obj)
        {
            // The handler is removed on its first call, so this step runs once; the delayed Step2
            // follows.
            removeEventListener("enterFrame", new EnterFrameEventHandler(this.Step1));
            start_transition(new TimerCallback(this.Step2), START_DELAY_TIME);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Step2(object obj)
        {
            SplashScreenData splashData = ixtarexSplashList[0];
            _ixtarexSplash = new Image();
            SetImage(_ixtarexSplash, splashData);
            // Uses the entry's own fade-in time, while the fade-out in Step4 uses a fixed
            // constant.
            FadeInClip(_ixtarexSplash, splashData.fadeInTime, Step3);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Step3(object obj)
        {
            // Holds the fully visible image for DELAY_BETWEEN_SPLASH_TIME before fading it out.
            start_transition(new TimerCallback(Step4), DELAY_BETWEEN_SPLASH_TIME);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Step4(object obj)
        {
            FadeOutClip(_ixtarexSplash, GL_FADE_OUT_TIME, Step5);
        }
        
        /// <summary>
        /// Removes the image only when it still has a parent, then drops the reference. After that
        /// it schedules Step6 with a fixed wait of 800.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Step5(object obj)
        {
            if (_ixtarexSplash != null && _ixtarexSplash.parent != null)
            {
                _ixtarexSplash.parent.removeChild(_ixtarexSplash);
            }
            _ixtarexSplash = null;
            ChangeTimerCallback(default, default, -1);
            start_transition(new TimerCallback(this.Step6), 800);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Step6(object obj)
        {
            // Step6 forwards directly to Step7.
            Step7(obj);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Step7(object obj)
        {
            // Fades the background out over BG_FADE_OUT_TIME and then ends the sequence.
            FadeOutClip(_background, BG_FADE_OUT_TIME, EndGLLogo);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EndGLLogo(object obj)
        {
            Finish(null);
        }
        
        /// <summary>
        /// Finished is raised before the timer is destroyed, and the null-conditional call skips it
        /// when nothing is subscribed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Finish(object obj)
        {
            Finished?.Invoke();
            DestroyTimer();
        }

        /// <summary>
        /// Fades from alpha 0 to 1; FadeOutClip fades from 1 to 0. Both run the callback when the
        /// fade ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FadeInClip(Sprite sprite, int ms, Action<object> callback)
        {
            FadeSplash(sprite, ms, 0.0f, 1.0f, callback);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FadeOutClip(Sprite sprite, int ms, Action<object> callback)
        {
            FadeSplash(sprite, ms, 1.0f, 0.0f, callback);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FadeSplash(Sprite sprite, int ms, float startAlpha, float endAlpha, Action<object> callback)
        {
            s_sprite_fade_progress(15, sprite, ms, startAlpha, endAlpha, callback);
        }

        /// <summary>
        /// Assigning Finished inside the class replaces all current subscribers with value. A value
        /// that is not a SplashScreenFinishedDelegate clears the event to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (!__FastAccessMap.TryGetValue(new FastTokenKey(token, ""), out int scopeLevel) || level != scopeLevel && value != null)
                return;
            switch(token)
            {
                case 0xa550cfd:
                Finished = value as SplashScreenFinishedDelegate;
                break;
            }
        }
    }
}
