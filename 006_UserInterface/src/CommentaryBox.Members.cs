using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Commentaries
{
    partial class CommentaryBox
    {
        /// <summary>The box's commentary line and the batter's line (their clips are laid out from defaultX).</summary>
        public CommentaryMessage commentaryMessage;
        public CommentaryMessage batterMessage;

        /// <summary>The "you beat the high score" line, said once.</summary>
        public readonly OnceMessage beatenHighScoreMessage = new OnceMessage();

        /// <summary>The bridge the one-argument Show shows lines through (its HUD sets it).</summary>
        public MainBridgeComponent MainBridge { get; set; }

        /// <summary>The box over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public CommentaryBox(MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }

        /// <summary>Shows the line through MainBridge with subtitles on and no audio.</summary>
        public void Show(CommentaryData data)
        {
            Show(MainBridge, data, true, false);
        }

        /// <summary>Plays the box out: its hide start, then its hide end (HideBox), then it goes.</summary>
        public void Hide()
        {
            PlayFrame(HIDE_START_FRAME, HideBox);
        }

        private void PlayFrame(string label)
        {
            gotoAndPlay(label);
        }

        /// <summary>Plays from label; onEnd runs when the clip has played to its end.</summary>
        private void PlayFrame(string label, Action onEnd)
        {
            gotoAndPlay(label, clip => onEnd());
        }

        private void PlayFrame(string label, Action<MovieClip> onEnd)
        {
            gotoAndPlay(label, onEnd);
        }

        /// <summary>Hands found the box's child clip named alias, if it has one.</summary>
        private void GetMcByAlias(string alias, Action<MovieClip> found)
        {
            if (GetChildByName(alias) is MovieClip clip)
                found(clip);
        }
    }

    /// <summary>A line of the commentary box: its clip and the x it is laid out from.</summary>
    public class CommentaryMessage : MovieClip
    {
        public MovieClip mcMessage;
        public float defaultX;
    }

    /// <summary>A line said once: Flag marks it said (false when it was, or may never be), DeflagForever keeps it
    /// from being said at all.</summary>
    public class OnceMessage
    {
        private bool never;

        public bool flagged { get; private set; }

        public bool Flag()
        {
            if (flagged || never)
                return false;
            flagged = true;
            return true;
        }

        public void DeflagForever()
        {
            flagged = false;
            never = true;
        }
    }
}
