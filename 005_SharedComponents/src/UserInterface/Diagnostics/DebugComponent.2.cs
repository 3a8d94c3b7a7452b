/*
 * Base for debug overlays that the user shows or hides from the keyboard or by tapping out a
 * pattern on the screen. At post start it hooks raw input, starts a stopwatch for tap timing, and
 * chooses an SWF component whose top-level object, like this component's own, is inside or outside
 * the object named "Loading Menu". Init runs once that SWF has a stage and applies the start-up
 * Enabled and Visible values. Each key press is checked against ToggleKey; each touch begin adds
 * one character to a timing sequence and one to a screen-zone sequence, and when the newest
 * characters of either match ToggleTapSequence, visibility flips. Subclasses decide what showing
 * and hiding means by implementing SetVisibility.
 */
using System;
using System.Diagnostics;
using System.Linq;

using Ixtarex.Aspects;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;

namespace SharedComponents.UserInterface.Diagnostics
{
    using Component = Ixtarex.Engine.Component;

    [KeepInHeadlessMode(false)]
    [FastAccess]
    public abstract class DebugComponent : Component, IDisposable
    {
        #region Static fields & properties
        private static MenuStack _menuStack;

        public static bool EnabledOnStart { get; set; } = true;

        /// <summary>
        /// Climbs from the SWF's object to the ancestor just below the scene root and returns the
        /// first component of type T on that ancestor, or null if the SWF is null or none is found.
        /// </summary>
        public static T GetComponent<T>(SWFComponent swfComponent)
          where T : DebugComponent
        {
            var cur = swfComponent?.GameObject;

            while(cur?.Parent != null && !cur.Parent.IsSceneRoot)
            {
                cur = cur.Parent;
            }

            return null == cur ? null : cur.AllComponents.OfType<T>().FirstOrDefault();
        }

        public static MenuStack MenuStack => _menuStack ?? (_menuStack = new MenuStack());
        #endregion

        #region Fields
        private string _morseCodeSequence = string.Empty;
        private string _zoneTapSequence = string.Empty;

        private InputHook _inputHook;
        private Stopwatch _stopwatch;
        private uint _morseCodeTime;

        private bool _visible;
        #endregion

        #region SWF & Visibility
        public override void OnPostStart()
        {
          base.OnPostStart();

          // Place this just below where the touch walls are intercepting the events.
          _inputHook = new InputHook(ProcessInput, 100, World);

          // Polling values for Morse tap interpretation, see ProcessTap.
          _stopwatch = new Stopwatch();
          _stopwatch.Start();

          // Same climb as in GetComponent, used to learn whether this component lives under the
          // loading menu.
          GameObject loadingCursor = this.GameObject;
          while (loadingCursor.Parent != null && !loadingCursor.Parent.IsSceneRoot)
          {
            loadingCursor = loadingCursor.Parent;
          }

          var isInLoadingMenu = loadingCursor.Name == "Loading Menu";

          // The loop does not stop at a match, so when several SWF components qualify, the last
          // one found is kept.
          foreach (var swf in World.Root.AllComponents.OfType<SWFComponent>())
          {
            loadingCursor = swf.GameObject;
            while (loadingCursor.Parent != null && !loadingCursor.Parent.IsSceneRoot)
            {
              loadingCursor = loadingCursor.Parent;
            }

            if (isInLoadingMenu)
            {
              if (loadingCursor.Name == "Loading Menu")
              {
                SwfComponent = swf;
              }
            }
            else
            {
              if (loadingCursor.Name != "Loading Menu")
              {
                SwfComponent = swf;
              }
            }
          }

          if (null != SwfComponent)
          {
            if (null != SwfComponent.Stage)
            {
              Init();
            }
            else
            {
              // The stage is not built yet, so Init waits for RootCreated and unsubscribes itself
              // when it runs.
              SwfComponent.RootCreated += Init;
            }
          }
        }

        public override void OnStop()
        {
          base.OnStop();

          if (null != SwfComponent)
          {
            SwfComponent.RootCreated -= Init;
            SwfComponent = null;
          }

          _stopwatch.Stop();
          _stopwatch = null;

          if (null != _inputHook)
          {
            _inputHook.Dispose();
            _inputHook = null;
          }
        }

        public Key ToggleKey { get; set; }
        public string ToggleTapSequence { get; set; }
        public bool VisibleOnStart { get; set; }

        public void Dispose()
        {
          Dispose(true);
        }

        public virtual bool Visible
        {
          get
          {
            return _visible;
          }

          set
          {
            // Changes are ignored while the component is disabled or when the value is unchanged,
            // so SetVisibility runs only on a real change.
            if(Enabled && Visible != value)
            {
              _visible = value;

              SetVisibility(value);
            }
          }
        }

        protected SWFComponent SwfComponent { get; private set; }

        protected abstract void SetVisibility(bool value);

        protected virtual void Dispose(bool includeManagedResources)
        {
          if (includeManagedResources)
          {
            if (null != _inputHook)
            {
              _inputHook.Dispose();
              _inputHook = null;
            }
          }
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Matches if either the Morse timing sequence or the zone sequence ends with the
        /// reference.
        /// </summary>
        protected bool CheckAgainstSequence(string reference)
        {
          // Morse or zone tapping checks.
          return SequencesMatch(_morseCodeSequence, reference) || SequencesMatch(_zoneTapSequence, reference);
        }

        /// <summary>
        /// Returns true only when the tap sequences matched and visibility was flipped; derived
        /// classes can override it to test other sequences.
        /// </summary>
        protected virtual bool CheckSequence()
        {
          if (CheckAgainstSequence(ToggleTapSequence))
          {
            Visible = !Visible;
            return true;
          }

          return false;
        }

        protected virtual bool CheckKey(Key key)
        {
          if (ToggleKey == key)
          {
            Visible = !Visible;
            return true;
          }

          return false;
        }

        private void Init(object sender = null, EventArgs e = null)
        {
          // A non-null e means Init was raised by RootCreated rather than called directly, so the
          // one-shot subscription is removed.
          if(e != null)
          {
            SwfComponent.RootCreated -= Init;
          }

          // Enabled is set first because the Visible setter does nothing while disabled; with
          // EnabledOnStart false, the component stays hidden.
          Enabled = EnabledOnStart;
          Visible = VisibleOnStart;
        }

        private bool ProcessInput(InputEvent e)
        {
          // Check if our component isn't processing events.
          if (Enabled && null != SwfComponent)
          {
            // Let derivate classes define handling for keyboard events.
            if (e.type == KeyboardEvent.ID)
            {
              CheckKey((e as KeyboardEvent).key);
            }
            else if (e.type == TouchPadEvent.ID && e.eventType == InputEventType.Touchpad_Began)
            {
              var touchEvent = e as TouchPadEvent;
              ProcessTap(touchEvent.pointX, touchEvent.pointY);
            }
          }

          // It always returns false, whatever the event was.
          return false;
        }

        private void ProcessTap(short x, short y)
        {
          uint time = (uint)_stopwatch.ElapsedMilliseconds;

          // The gap since the previous tap picks the character: over 2000 ms gives a space, over
          // 400 ms a dash, otherwise a dot; for example taps at 0, 300 and 900 ms add ".", "." and
          // "-" after the first one.
          _morseCodeSequence += time - _morseCodeTime > 2000 ? " " : time - _morseCodeTime > 400 ? "-" : ".";
          _morseCodeTime = time;

          // 3x3 grid to get keyboard zone of tap.
          _zoneTapSequence += (x * 3) / RenderTarget.ScreenRenderTarget.Width + (y * 3) / RenderTarget.ScreenRenderTarget.Height * 3;

          CheckSequence();
        }

        private bool SequencesMatch(string sequence, string reference)
        {
          // An empty or null reference never matches, and neither does a sequence shorter than it.
          var result = !string.IsNullOrEmpty(reference) && sequence.Length >= reference.Length;

          if (result)
          {
            // Only the newest characters, as many as the reference has, are compared, so earlier
            // taps do not block a match.
            sequence = sequence.Substring(sequence.Length - reference.Length);

            for (int index = 0; index < sequence.Length; index++)
            {
              // A "*" in the reference matches any character at that position.
              if(reference[index] != char.Parse("*") && sequence[index] != reference[index]){
                result = false;
              }
            }
          }

          return result;
        }
        #endregion
    }
}
