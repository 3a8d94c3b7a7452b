/*
 * Launcher activity that starts the game engine. OnCreate builds the command-line arguments and
 * runs the static OnInitialize hook of each listed module by reflection. It then lets the base
 * activity create itself and attaches a layout listener that turns changes in the window's visible
 * height into keyboard show and hide calls on InputManager. Finally it registers the AppsFlyer and
 * Facebook tracking providers and starts MainLoop in UI mode, while OnDestroy deregisters both
 * providers before the base teardown.
 */
using System;
using System.Linq;

using Android.OS;
using Android.Views;
using Android.App;
using Android.Content.PM;
using Java.Lang;
using System.Reflection;

using Ixtarex.Engine;

namespace XaLaunchANMP
{
    [Activity(
        Name="com.ixtarex.android.XamarinMainActivity",
        Label = "@string/icon_label",
        MainLauncher = true,
        ResizeableActivity = false,
        MultiProcess = false,
        LaunchMode = LaunchMode.SingleTop,
        ScreenOrientation = ScreenOrientation.SensorLandscape,
        Theme = "@style/Theme.acp.notitlebar.fullscreen",
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Mcc | Android.Content.PM.ConfigChanges.Mnc | Android.Content.PM.ConfigChanges.Locale | Android.Content.PM.ConfigChanges.Touchscreen | Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Navigation | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.UiMode | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.SmallestScreenSize | Android.Content.PM.ConfigChanges.Density | Android.Content.PM.ConfigChanges.LayoutDirection | Android.Content.PM.ConfigChanges.FontScale
    )]
    public class XamarinMainActivity : Com.Ixtarex.Android.MainActivity
    {
        /// <summary>
        /// Kept so that OnDestroy can deregister the same instances that OnCreate registered.
        /// </summary>
        private GenericTrackingProvider facebookTracker;
        private GenericTrackingProvider appsFlyerTracker;

        /// <summary>
        /// Infers the soft keyboard's state from the visible display frame, since the window's
        /// visible height shrinks when the keyboard covers part of it.
        /// </summary>
        public class KeyboardListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
        {
            Android.Views.View topView;
            Android.App.Activity activity;

            /// <summary>
            /// Visible height from the previous layout pass; it is zero until the first pass, which
            /// only records a baseline.
            /// </summary>
            int lastVisibleHeight;
            int minThreshold;

            Android.Graphics.Rect visibleRect = new Android.Graphics.Rect();

            public KeyboardListener(Android.App.Activity activity)
            {
                this.activity = activity;
                topView = activity.Window.DecorView;
                // Read at construction and refreshed on each layout, because the decor view may
                // not have been laid out yet here. On a 1080-pixel-high view the threshold is 216.
                minThreshold = (topView.Height / 5);
            }

            public void OnGlobalLayout()
            {
                minThreshold = (topView.Height / 5);
                topView.GetWindowVisibleDisplayFrame(visibleRect);

                int currentVisibleHeight = visibleRect.Height();

                // Worked example: on a 1920-pixel view the threshold is 384, so a drop from 1800
                // to 1000 visible pixels exceeds it and reports a show, while a change smaller
                // than 384 pixels in either direction reports nothing.
                if (lastVisibleHeight != 0)
                {
                    // keyboard show
                    if (lastVisibleHeight > currentVisibleHeight + minThreshold)
                    {
                        // Passes the view size, then the covered region, which spans the full
                        // width from y = currentVisibleHeight to the bottom of the view; with the
                        // numbers above its height is 1920 - 1000 = 920.
                        InputManager.OnKeyboardWillShow(topView.Width, topView.Height, 0, currentVisibleHeight, topView.Width, topView.Height - currentVisibleHeight);
                    }
                    // keyboard hide
                    else if (lastVisibleHeight + minThreshold < currentVisibleHeight)
                    {
                        InputManager.OnKeyboardWillHide(topView.Width, topView.Height, 0, 0, 0, 0);
                    }
                }

                // save current height
                lastVisibleHeight = currentVisibleHeight;
            }
        }

        public override void OnCreate(Bundle bundle)
        {
            // Pass any command line options to the MainLoop
            string[] args = { };
            // Optional colon-separated arguments from the launching intent; for example "a:b"
            // becomes ["a", "b"], and without the extra the list stays empty.
            string phantomArgs = Intent.GetStringExtra("phantomArgs");
            if (phantomArgs != null)
            {
                args = phantomArgs.Split(':');
            }
            // Prepends a path two levels above MainLoop.Executable as the first argument, so with
            // "a:b" the final array is [that path, "a", "b"].
            args = Enumerable.Repeat(System.IO.Path.Combine(MainLoop.Executable, "..", ".."), 1).Concat(args).ToArray();

            // Initialize the native and managed modules
            if (typeof(Game.GameDll) != null)
            {
                // Looks up a public method named OnInitialize and, when one is found, invokes it
                // statically with no arguments; a module without the method is skipped. All of
                // these hooks run before base.OnCreate and MainLoop.Start.
                var method = typeof(Game.GameDll).GetMethod("OnInitialize");
                if (method != null)
                    method.Invoke(null, null);
            }

            if (typeof(Game.Base.GameBaseDll) != null)
            {
                var method = typeof(Game.Base.GameBaseDll).GetMethod("OnInitialize");
                if (method != null)
                    method.Invoke(null, null);
            }

            if (typeof(SharedComponents.SharedComponentsDll) != null)
            {
                var method = typeof(SharedComponents.SharedComponentsDll).GetMethod("OnInitialize");
                if (method != null)
                    method.Invoke(null, null);
            }

            if (typeof(UserInterface.UserInterfaceDll) != null)
            {
                var method = typeof(UserInterface.UserInterfaceDll).GetMethod("OnInitialize");
                if (method != null)
                    method.Invoke(null, null);
            }

            if (typeof(Ixtarex.Casper.CasperDll) != null)
            {
                var method = typeof(Ixtarex.Casper.CasperDll).GetMethod("OnInitialize");
                if (method != null)
                    method.Invoke(null, null);
            }

            if (typeof(Ixtarex.DeltaDNA.NativeDeltaDNADll) != null)
            {
                MethodInfo m = typeof(Ixtarex.DeltaDNA.NativeDeltaDNADll).GetMethod("OnInitialize");
                if (m != null)
                    m.Invoke(null, null);
            }
            if (typeof(Ixtarex.Engine.PhysX.NativePhysXDll) != null)
            {
                MethodInfo m = typeof(Ixtarex.Engine.PhysX.NativePhysXDll).GetMethod("OnInitialize");
                if (m != null)
                    m.Invoke(null, null);
            }
            if (typeof(Ixtarex.Recast.NativeRecastDll) != null)
            {
                MethodInfo m = typeof(Ixtarex.Recast.NativeRecastDll).GetMethod("OnInitialize");
                if (m != null)
                    m.Invoke(null, null);
            }
            if (typeof(Ixtarex.VSS.NativeVSSFrameworkDll) != null)
            {
                MethodInfo m = typeof(Ixtarex.VSS.NativeVSSFrameworkDll).GetMethod("OnInitialize");
                if (m != null)
                    m.Invoke(null, null);
            }

            // The saved instance state is not passed on, so the base activity always starts from
            // an empty Bundle, even when Android recreates it.
            Bundle emptyBundle = new Bundle();
            base.OnCreate(emptyBundle);

            Window.DecorView.ViewTreeObserver.AddOnGlobalLayoutListener(new KeyboardListener(this));

            //initialize appsflyer
            appsFlyerTracker = new AppsFlyerTrackingProvider(this);
            // Both providers are registered before MainLoop.Start, so they are in place when the
            // main loop begins.
            GenericTrackingProvider.RegisterTrackingProvider(appsFlyerTracker);

            //initialize facebook app events
            facebookTracker = new FacebookTrackingProvider(this);
            GenericTrackingProvider.RegisterTrackingProvider(facebookTracker);

            MainLoop.Start(MainLoop.ModeType.UI, args, false);
        }

        protected override void OnDestroy()
        {
            // Deregisters the instances registered in OnCreate and drops the references before the
            // base activity is torn down.
            GenericTrackingProvider.DeregisterTrackingProvider(appsFlyerTracker);
            appsFlyerTracker = null;
            GenericTrackingProvider.DeregisterTrackingProvider(facebookTracker);
            facebookTracker = null;
            base.OnDestroy();
        }
    }
}
