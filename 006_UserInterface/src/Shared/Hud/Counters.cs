/*
 * Shows a player count as a fraction of the total and a spectator count, each next to its icon, in
 * one row centred on the origin. Each public setter stores the new count, and only when a stored
 * value actually changes does it rebuild the matching text through GlobalStrings and call Align.
 * Align reads the current text widths, so it must run after any text update.
 */
namespace UserInterface.Shared.Hud
{
    using Ixtarex.Casper;
    using Ixtarex.Casper.Animation;
    using Ixtarex.Casper.Text;
    using Ixtarex.Engine;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Geom;
    using Ixtarex.Engine.UI.Flash.Text;
    using Ixtarex.Engine.UI.Flash.Events;
    using Strings;

    public class Counters : MovieClip
    {
        public Textfield players;
        public Textfield spectators;

        public MovieClip iconPlayer;
        public MovieClip iconSpectator;

        /// <summary>
        /// Wrap the players and spectators text fields as single-line boxes whose width grows or
        /// shrinks to fit the text. Align depends on that width.
        /// </summary>
        private readonly TextBox _players;
        private readonly TextBox _spectators;
        /// <summary>
        /// Gap in pixels placed between each pair of neighbouring elements. Align uses it three
        /// times.
        /// </summary>
        private int spacing;

        private uint _numPlayers;
        private uint _totalPlayers;
        private uint _numSpectators;

        public Counters()
        {   
            spacing = 10;
            // Turns off mouse input for the counter and all its children.
            MouseEnabled = MouseChildren = false;

            _players    = new TextBox(players,     new TextBox.Format {Multiline    = false, WidthAdjustment  = TextBox.AdjustmentType.ContainText});
            _spectators = new TextBox(spectators,  new TextBox.Format {Multiline    = false, WidthAdjustment  = TextBox.AdjustmentType.ContainText});
        }

        /// <summary>
        /// Rebuilds both texts from the stored counts and realigns, because the new text widths can
        /// move every element.
        /// </summary>
        public void SetLanguage()
        {
            SetPlayers();
            SetSpectators();

            Align();
        }

        /// <summary>
        /// A null total keeps the previous total, so callers can update only the current count.
        /// </summary>
        public void SetPlayers(uint value, uint? total)
        {
            var change = false;

            // The change flag makes the method reformat and realign once, even when both values
            // differ.
            if (total.HasValue && _totalPlayers != total.Value)
            {
                change = true;
                _totalPlayers = total.Value;
            }

            if (_numPlayers != value)
            {
                change = true;
                _numPlayers = value;
            }

            if (change)
            {
                SetPlayers();

                Align();
            }
        }

        /// <summary>
        /// Reformats and realigns only when the spectator count changes.
        /// </summary>
        public void SetSpectators(uint value, System.Collections.Generic.IEnumerable<Vector2> positions)
        {
            if (_numSpectators != value)
            {
                _numSpectators = value;
                SetSpectators();

                Align();
            }
        }

        private void SetSpectators()
        {
            _spectators.Text = GlobalStrings.FormatNumber(_numSpectators);
        }

        private void SetPlayers()
        {
            // Formats the stored players-out-of-total pair, so a total that was never set stays 0.
            _players.Text = GlobalStrings.FormatFraction(_numPlayers, _totalPlayers, true);
        }

        /// <summary>
        /// Lays out icon, players text, icon and spectators text from left to right. Example: texts
        /// 30 and 10 wide, icons 20 wide, spacing 10: total 110, so iconPlayer.X = -55, players at
        /// -25, iconSpectator at 15, spectators at 45, and the row ends at 55.
        /// </summary>
        private void Align()
        {
            var totalwidth = _players.Width + iconPlayer.Width + _spectators.Width + iconSpectator.Width + spacing * 3;
            iconPlayer.X = -totalwidth / 2;
            _players.X = iconPlayer.X + iconPlayer.Width + spacing;
            iconSpectator.X = _players.X + _players.Width + spacing;
            _spectators.X = iconSpectator.X + iconSpectator.Width + spacing;

            // The hit area spans from the left icon to the right edge of the spectators text and
            // from 0 down to the bottom of that text.
            HitRect = new Rectangle(iconPlayer.X, 0, _spectators.X + _spectators.Width - iconPlayer.X, _spectators.Y + _spectators.Height);
        }
    }
}
