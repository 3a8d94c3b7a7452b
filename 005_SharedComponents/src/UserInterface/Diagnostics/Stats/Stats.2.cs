/*
 * Shows a single shared overlay: a semi-transparent black panel that lists text lines, each keyed
 * by an id. Callers add or replace a line with Log and drop it with RemoveLog. Each line has a
 * category, and only lines in the current Category are shown, highest priority first. Once on
 * stage, the overlay runs Update on every ticker Tick: it logs render and connection stats,
 * redraws the text and resizes the panel when _needsUpdate is set, and moves to its chosen
 * viewport corner when _needsRealignment is set. Leaving the stage undoes these subscriptions and
 * re-arms OnAddedToStage, so the same instance can be added again later.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Animation;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Aspects;

namespace SharedComponents.UserInterface.Diagnostics.Stats
{
    public class Stats : MovieClip
    {
        private static Stats _instance;
        /// <summary>
        /// Created on first access with TopLeft alignment; every static helper below works through
        /// this one instance.
        /// </summary>
        public static Stats Instance => _instance ?? (_instance = new Stats(Position.TopLeft));
        public enum Position
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
        }
        
        /// <summary>
        /// Detaches only when the given container is the current parent; for any other container it
        /// does nothing.
        /// </summary>
        public static void RemoveFrom(DisplayObjectContainer container)
        {
            if (Instance.Parent != null && container == Instance.Parent)
            {
                Instance.Parent.RemoveChild(Instance);
            }
        }
        /// <summary>
        /// Compares the given SWF component with the component of the stage the overlay is
        /// currently on, so it detaches only from its own stage.
        /// </summary>
        public static void RemoveFrom(SWFComponent swfComponent)
        {
            if (Instance.Parent != null && swfComponent == Instance.Stage.Component)
            {
                Instance.Parent.RemoveChild(Instance);
            }
        }

        /// <summary>
        /// Setting Align only flags a realignment; the overlay moves on the next tick.
        /// </summary>
        public static void AddTo(DisplayObjectContainer container, Position align = Position.TopLeft)
        {
            container.AddChild(Instance);
            Instance.Align = align;
        }
        public static void AddTo(SWFComponent swfComponent, Position align = Position.TopLeft)
        {
            AddTo(swfComponent.Stage, align);
        }

        /// <summary>
        /// Reuses the game object's StatsComponent or adds one, then overrides only the options
        /// that are passed; a null argument keeps the component's current value.
        /// </summary>
        public static void AttachTo(SWFComponent swfComponent, Position? align = null, Key? toggleKey = null, string tapSequence = null)
        {
            var component = swfComponent.GetComponent<StatsComponent>()
                            ?? swfComponent.GameObject.AddComponent<StatsComponent>();

            if (align.HasValue)
            {
                component.Alignment = align.Value;
            }

            if (toggleKey.HasValue)
            {
                component.ToggleKey = toggleKey.Value;
            }

            if (tapSequence != null)
            {
                component.ToggleTapSequence = tapSequence;
            }
        }

        /// <summary>
        /// Every logged line, in insertion order; _filteredList holds the same objects, filtered to
        /// the current category.
        /// </summary>
        private readonly List<LoggedMessage> _messages = new List<LoggedMessage>();
        private List<LoggedMessage> _filteredList = new List<LoggedMessage>();
        /// <summary>
        /// Dirty flag: the text and panel size are rebuilt on the next tick.
        /// </summary>
        private bool _needsUpdate;
        private readonly Textfield _textField;
        private readonly MovieClip _bg;
        /// <summary>
        /// Dirty flag: position and scale are recomputed on the next tick.
        /// </summary>
        private bool _needsRealignment;
        private Position _align;
        private string _category;

        public Position Align
        {
            get => _align;
            set
            {
                _align = value;
                _needsRealignment = true;
            }
        }

        /// <summary>
        /// Font size of the overlay's text; the panel refits at the next redraw.
        /// </summary>
        public int FontSize
        {
            get => _textField.FontSize;
            set
            {
                _textField.FontSize = value;
                _needsUpdate = true;
            }
        }

        public bool ShowFramesPerSecond { get; set; } = true;
        public bool ShowDrawCalls { get; set; } = true;
        public bool ShowTriangles { get; set; } = true;
        public bool ShowConnectionInfo { get; set; } = true;
        /// <summary>
        /// At or below this FPS, the FPS line is drawn in red.
        /// </summary>
        public int MinimumFramesPerSecond { get; set; } = 20;  

        /// <summary>
        /// A null category selects lines logged without one, which includes the built-in stats
        /// lines.
        /// </summary>
        public string Category
        {
            get => _category;
            set
            {
                _category = value;
                // The filtered list is rebuilt from all messages; OrderByDescending is a stable
                // sort, so lines of equal priority keep their logging order.
                _filteredList = _messages.OrderByDescending(x => x.Priority).Where(x => x.Category == Category).ToList();
                _needsUpdate = true;
            }
        }

        /// <summary>
        /// Starts the panel as a 100x100 placeholder, which Update later resizes to fit the text.
        /// </summary>
        public Stats(Position align = Position.TopLeft)
        {
            MouseEnabled = MouseChildren = false;
            
            _bg = new MovieClip();
            _bg.Graphics.BeginFill(Color32.Black.WithAlpha(0.75f));
            _bg.Graphics.DrawRect(0, 0, 100, 100);
            _bg.Graphics.EndFill();
            AddChild(_bg);

            // X and Y act as padding; Update adds them twice, once for each side, when sizing the
            // panel.
            _textField = new Textfield
            {
                AntiSpillType = AntiSpillType.Quality0,
                TextColor32 = Color32.White,
                Multiline = true,
                FontSize = 20,
                Width = 1000,
                X = 10,
                Y = 5
            };
            AddChild(_textField);

            // Assigns the field directly, so no realignment is flagged here; OnAddedToStage flags
            // it instead.
            _align = align;
            AddedToStage += OnAddedToStage;
        }

        /// <summary>
        /// Cycles through null plus each distinct category, in the order first logged. Example:
        /// categories null, "net" and "ai" give the list [null, "net", "ai"]; from "ai", (2+1)%3=0
        /// selects null. A Category that no message has gives IndexOf -1, so the cycle goes to
        /// null.
        /// </summary>
        public void ToggleCategory()
        {
            var categories = new List<string> {null};
            foreach (var message in _messages)
            {
                if (categories.IndexOf(message.Category) == -1)
                {
                    categories.Add(message.Category);
                }
            }

            var current = categories.IndexOf(Category);
            Category = categories[(current + 1) % categories.Count];
        }
        /// <summary>
        /// Removes the first matching line from both lists, but redraws only if that line was on
        /// display.
        /// </summary>
        public void RemoveLog(string id)
        {
            var index = _messages.FindIndex((m) => m.Id == id);
            if (index > -1)
            {
                _messages.RemoveAt(index);
            }


            index = _filteredList.FindIndex((m) => m.Id == id);
            if (index > -1)
            {
                _filteredList.RemoveAt(index);

                _needsUpdate = true;
            }
        }

        /// <summary>
        /// An existing id only has its text replaced; its priority and category stay as first
        /// logged. Because both lists share the message objects, a text change shows up without
        /// rebuilding the filtered list.
        /// </summary>
        public void Log(string text, string id, int? priority = null, string category = null)
        {
            var found = false;
            foreach (var message in _messages)
            {
                if (message.Id == id)
                {
                    found = true;

                    if (message.Text != text)
                    {
                        message.Text = text;

                        if (message.Category == Category)
                        {
                            _needsUpdate = true;
                        }
                    }
                }
            }

            if (!found)
            {
                var logMsg = new LoggedMessage(text, id, priority ?? 0, category);
                _messages.Add(logMsg);

                // A new line affects the display only when it falls in the current category; the
                // list is then rebuilt so the new line takes its place by priority.
                if (logMsg.Category == Category)
                {
                    _needsUpdate = true;

                    _filteredList.Clear();
                    _filteredList.AddRange(_messages.OrderByDescending(x => x.Priority)
                                                    .Where(x => x.Category == Category));
                }
            }
        } 

        /// <summary>
        /// Only Text can change after construction, which is why Log can update a line in place.
        /// </summary>
        private class LoggedMessage
        {
            public string Id { get;  }
            public string Text { get; set; }
            public int Priority { get;  }
            public string Category { get; }

            public LoggedMessage(string text, string id, int priority, string category)
            {
                Id = id;
                Priority = priority;
                Text = text;
                Category = category;
            }
        }

        /// <summary>
        /// Runs on every ticker Tick while on stage.
        /// </summary>
        private void Update(object sender, EventArgs eventArgs)
        {
            var renderStats = GameApplication.Instance?.World?.RenderStats;
            var currentClientLink = GameApplication.Instance?.World?.GetClient()?.CurrentClientLink;

            // The stats lines use fixed ids, so each one updates in place instead of adding a new
            // line, and they have no category.
            if (renderStats != null)
            {
                if (ShowFramesPerSecond)
                {
                    if (MinimumFramesPerSecond >= renderStats.Value.FPS)
                    {
                        Log($"<font color='#FF0000'>FPS: {renderStats.Value.FPS}</font>", "fps", priority: 100);
                    }
                    else
                    {
                        Log($"FPS: {renderStats.Value.FPS}", "fps", priority: 100);
                    }
                }

                if (ShowDrawCalls)
                {
                    Log($"Draw Calls: {renderStats.Value.DrawCalls}", "draw_calls", priority: 100);
                }
                
                if (ShowTriangles)
                {
                    Log($"Triangles: {renderStats.Value.Triangles}", "triangles", priority: 100);
                }
                
                if (ShowConnectionInfo && currentClientLink?.Connection != null)
                {
                    Log($"RoundTripTime: {currentClientLink.ActionPhaseRTT}", "rtt", priority: 100);
                    Log($"PingRetryCount: {currentClientLink.PingRetryCount}", "pingretry", priority: 100);
                    Log($"LocalTimeInUTC: {DateTime.Now.ToUniversalTime()}", "localtime", priority: 100);
                    Log($"ServerTimeInUTC: {currentClientLink.Connection.ServerTime.ToUniversalTime()}", "servertime", priority: 100);    
                }
            }

            if (_needsUpdate)
            {
                _needsUpdate = false;
                // Each line is HTML, so the red font tag in the FPS line is rendered as markup.
                _textField.HtmlText = string.Join("\n", _filteredList.Select(i => i.Text));

                // Example: a TextWidth of 200 with X=10 gives 200+20+4=224.
                var width = _textField.TextWidth + _textField.X * 2 + 4;
                var height = _textField.TextHeight + _textField.Y * 2 + 4;
                // Resizes only when the size changes by more than 4 units, so small changes in
                // text width do not trigger a realignment.
                if (Math.Abs(width - _bg.Width) > 4)
                {
                    _bg.Width = width;

                    _needsRealignment = true;
                }

                if (Math.Abs(height - _bg.Height) > 4)
                {
                    _bg.Height = height;

                    _needsRealignment = true;
                }
            }

            if (_needsRealignment)
            {
                _needsRealignment = false;

                AlignToViewport();
            }
        }

        /// <summary>
        /// Does nothing when the overlay is not on a stage.
        /// </summary>
        private void AlignToViewport()
        {
            if (Stage != null)
            {
                // Uses the smaller of the two viewport-to-reference ratios. Example: a 1920x1080
                // viewport with a 1280x720 reference gives 1.5, so a 224-wide panel becomes 336
                // wide.
                var scaleFactor = Math.Min(Stage.LocalViewport.Width / Stage.Component.ReferenceResolution.X, Stage.LocalViewport.Height / Stage.Component.ReferenceResolution.Y);
                var rect = new Rectangle(0, 0, _bg.Width * scaleFactor, _bg.Height * scaleFactor);

                switch (Align)
                {
                    case Position.TopLeft:
                        break;

                    // Continuing that example, TopRight places X at 1920-336=1584.
                    case Position.TopRight:
                        rect.X = Stage.LocalViewport.Width - rect.Width;
                        break;

                    case Position.BottomLeft:
                        rect.Y = Stage.LocalViewport.Height - rect.Height;
                        break;

                    case Position.BottomRight:
                        rect.X = Stage.LocalViewport.Width - rect.Width;
                        rect.Y = Stage.LocalViewport.Height - rect.Height;
                        break;
                }

                // The rectangle is in stage space, so it is converted to the parent's space before
                // being turned into a scale and position.
                rect = Parent.GlobalToLocal(rect);
                ScaleX = rect.Width / _bg.Width;
                ScaleY = rect.Height / _bg.Height;
                X = rect.X;
                Y = rect.Y;
            }
        }

        /// <summary>
        /// Calls AddChild again so the overlay becomes the last, topmost child. The index check
        /// skips this when it is already on top, which also avoids adding itself again from its own
        /// ChildAdded event.
        /// </summary>
        private void BringToFront(DisplayObjectContainer sender = null, DisplayListEventArgs eventargs = null)
        {
            if (Parent.GetChildIndex(this) < Parent.NumChildren - 1)
            {
                Parent.AddChild(this);
            }
        }

        /// <summary>
        /// Unsubscribing itself and subscribing OnRemovedFromStage keeps one set of handlers per
        /// time on stage, so Update is never hooked twice.
        /// </summary>
        private void OnAddedToStage(object sender, EventArgs e)
        {
            _needsRealignment = true;
            AddedToStage -= OnAddedToStage;
            RemovedFromStage += OnRemovedFromStage;
            Stage.StageResized += OnStageResize;
            Ticker.Instance.Tick += Update;
            // Keeps the overlay on top whenever the parent gains another child.
            Parent.ChildAdded += BringToFront;
            BringToFront();
        }

        /// <summary>
        /// Reverses every subscription from OnAddedToStage, so a detached overlay stops running
        /// Update.
        /// </summary>
        private void OnRemovedFromStage(object sender, EventArgs e)
        {
            AddedToStage += OnAddedToStage;
            RemovedFromStage -= OnRemovedFromStage;
            Stage.StageResized -= OnStageResize;
            Ticker.Instance.Tick -= Update;
            Parent.ChildAdded -= BringToFront;
        }

        private void OnStageResize(object sender, EventArgs e)
        {
            _needsRealignment = true;
        }
    }
}
