using System;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface
{
    /// <summary>
    /// The helpers the menus call on their movie clips and text fields: children by name, position,
    /// visibility and frames, each on the clip's own display-list members.
    /// </summary>
    public static partial class DisplayExtensions
    {
        extension(MovieClip clip)
        {
            /// <summary>The room a clip gives what is loaded into it: its own size.</summary>
            public float MaxWidth => clip.Width;

            public float MaxHeight => clip.Height;

            public bool IsVisible
            {
                get => clip.Visible;
                set => clip.Visible = value;
            }
        }

        public static MovieClip GetClipByName(this MovieClip clip, string name)
        {
            return clip.GetChildByName(name) as MovieClip;
        }

        public static DisplayObject GetObject(this MovieClip clip, string name)
        {
            return clip.GetChildByName(name);
        }

        public static T GetObject<T>(this MovieClip clip, string name) where T : DisplayObject
        {
            return clip.GetChildByName(name) as T;
        }

        /// <summary>Plays the clip's animation at the label.</summary>
        public static void PlayAnimation(this MovieClip clip, string label)
        {
            clip.GotoAndPlay(label);
        }

        public static void move(this DisplayObject obj, float x, float y)
        {
            obj.X = x;
            obj.Y = y;
        }

        public static float getX(this DisplayObject obj)
        {
            return obj.X;
        }

        public static void setX(this DisplayObject obj, float x)
        {
            obj.X = x;
        }

        /// <summary>Puts the object at a whole x.</summary>
        public static void setClipX(this DisplayObject obj, int x)
        {
            obj.X = x;
        }

        public static void setAlpha(this DisplayObject obj, float alpha)
        {
            obj.Alpha = alpha;
        }

        public static void Show(this MovieClip clip)
        {
            clip.Visible = true;
        }

        /// <summary>Shows the clip once the given seconds have passed (a one-shot Flash timer).</summary>
        public static void ShowDelayed(this MovieClip clip, float seconds)
        {
            new Timer(_ => clip.Visible = true).Start(seconds);
        }

        public static void Hide(this MovieClip clip)
        {
            clip.Visible = false;
        }

        /// <summary>Takes the clip back to its first frame, stopped and hidden, until it is shown again.</summary>
        public static void Back(this MovieClip clip)
        {
            clip.GotoAndStop(0);
            clip.Visible = false;
        }

        public static void HideNoAnimation(this MovieClip clip)
        {
            clip.Visible = false;
        }

        public static void SetAlpha(this MovieClip clip, float alpha)
        {
            clip.Alpha = alpha;
        }

        /// <summary>A state is shown as the frame of the same label.</summary>
        public static void SetState(this MovieClip clip, string state)
        {
            clip.GotoAndStop(state);
        }

        public static void showClipByState(this MovieClip clip, string state)
        {
            clip.GotoAndStop(state);
        }

        public static void SetFrame(this MovieClip clip, string label)
        {
            clip.GotoAndStop(label);
        }

        public static void StopAtFrame(this MovieClip clip, int frame)
        {
            clip.GotoAndStop(frame);
        }

        public static float getCurrentFrameNumber(this MovieClip clip)
        {
            return clip.CurrentFrame;
        }

        /// <summary>Runs the handler each time the clip reaches the frame of the label.</summary>
        public static void addMovieEventListener(this MovieClip clip, string label, Action<MovieClip> handler)
        {
            clip.AddFrameScript(label, handler);
        }

        public static void addMovieEventListener(this MovieClip clip, string label, Action<object> handler)
        {
            clip.AddFrameScript(label, c => handler(c));
        }

        public static void removeMovieEventListener(this MovieClip clip, string label, Action<MovieClip> handler)
        {
            clip.RemoveFrameScript(clip.GetFrameIndex(label));
        }

        public static void setText(this Textfield field, string text)
        {
            field.Text = text;
        }

        /// <summary>The text is set whole; nothing is drawn, so there is no glyph size to shrink.</summary>
        public static void SetTextWithShrinking(this Textfield field, string text)
        {
            field.Text = text;
        }
    }
}
