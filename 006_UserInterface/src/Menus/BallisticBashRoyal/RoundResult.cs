/*
 * Holds a round-stats panel with first and second place backgrounds, a title, an avatar and eight
 * stat clips. The stat clips cover total score, score in round, single hit score, hit ratio, top
 * streak, home runs, total circle hits and ball distance. Each stat has a title and value
 * textfield pair, and the panel also holds three new-score icons and an avatar bitmap.
 * SetFastValue assigns the twelve public clips from integer tokens. setData takes a
 * RoundResultData and SetAvatar takes an avatar path.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Bitmap = Ixtarex.Engine.UI.Flash.Display.Bitmap;

namespace UserInterface.Menus.BallisticBashRoyal
{
    public partial class RoundResult : MovieClip, IFastAccess
    {
	#region Fields
        private const int MARGING = 15;

        public MovieClip firstPlaceBg;
        public MovieClip secondPlaceBg;
        public MovieClip title;
        public MovieClip avatar;
        public MovieClip totalScore;
        public MovieClip scoreInRound;
        public MovieClip singleHitScore;
        public MovieClip hitRatio;
        public MovieClip topStreak;
        public MovieClip homeRuns;
        public MovieClip totalCirclesHits;
        public MovieClip ballDistance;

        /// <summary>
        /// Title and value textfields, paired in the same order as the eight stat clips above.
        /// </summary>
        private readonly Textfield _totalScoreTitle;
        private readonly Textfield _totalScoreValue;
        private readonly Textfield _scoreInRoundTitle;
        private readonly Textfield _scoreInRoundValue;
        private readonly Textfield _singleHitScoreTitle;
        private readonly Textfield _singleHitScoreValue;
        private readonly Textfield _hitRatioTitle;
        private readonly Textfield _hitRatioValue;
        private readonly Textfield _topStreakTitle;
        private readonly Textfield _topStreakValue;
        private readonly Textfield _homeRunsTitle;
        private readonly Textfield _homeRunsValue;
        private readonly Textfield _totalCirclesHitsTitle;
        private readonly Textfield _totalCirclesHitsValue;
        private readonly Textfield _ballDistanceTitle;
        private readonly Textfield _ballDistanceValue;
        private readonly MovieClip _totalScoreNewScoreIcon;
        private readonly MovieClip _bestScoreInRoundNewScoreIcon;
        private readonly MovieClip _bestSingleHitNewScoreIcon;
        private readonly MovieClip _avatar;

        private Bitmap avatarBitmap;
	#endregion

	#region Public methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetLanguage()
    { 
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void setData(RoundResultData roundResultData)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetAvatar(string avatarPath)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public RoundResult() {}
	#endregion

    #region Protected and Private methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    void IFastAccess.SetFastValue(int token, int level, object value)
    {
        // Twelve cases, one per public clip field. Unknown tokens change nothing, and a value that
        // is not a MovieClip throws at the cast.
        switch(token)
        {
            case -10122687:
            {
                firstPlaceBg = (MovieClip) value;
                break;
            }
            case 226408858:
            {
                secondPlaceBg = (MovieClip) value;
                break;
            }
            case -105443087:
            {
                title = (MovieClip) value;
                break;
            }
            case -105265210:
            {
                avatar = (MovieClip) value;
                break;
            }
            case 252095666:
            {
                totalScore = (MovieClip) value;
                break;
            }
            case -377090991:
            {
                scoreInRound = (MovieClip) value;
                break;
            }
            case -156287296:
            {
                singleHitScore = (MovieClip) value;
                break;
            }
            case 100347410:
            {
                hitRatio = (MovieClip) value;
                break;
            }
            case -183639325:
            {
                topStreak = (MovieClip) value;
                break;
            }
            case 147302291:
            {
                homeRuns = (MovieClip) value;
                break;
            }
            case 237088865:
            {
                totalCirclesHits = (MovieClip) value;
                break;
            }
            case -263800420:
            {
                ballDistance = (MovieClip) value;
                break;
            }
        }
    }

    private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;
    #endregion
}
}
