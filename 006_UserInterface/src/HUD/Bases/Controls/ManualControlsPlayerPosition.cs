/*
 * A marker for one runner on the HUD mini-map, carrying a name, an id, a star rating, a hat clip
 * and a direction arrow. Stats come in either through the parameterized constructor or through
 * SetPlayerStats, which take the same five arguments in the same order. Move repositions the
 * marker from a single float, and its overload also takes arrow visibility and facing flags. The
 * map half-size fields are static, so SetMiniMapShape sets them for every marker at once.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualControlsPlayerPosition : MovieClip
    {
        // arrow stuff
        private enum ArrowDirection
        { 
            UpLeft,
            UpRight,
            DownLeft,
            DownRight,
        }
        /// <summary>
        /// Four values, matching BASE_COUNT.
        /// </summary>
        private enum BaseType
        {
            Home, 
            Base1, 
            Base2, 
            Base3,
        }
        /// <summary>
        /// Three fill states for a star clip.
        /// </summary>
        private enum StarFrame
        {
            Empty,
            Half,
            Full
        }
        public ManualControlsPlayerBase playerBase;
        public ManualControlsPlayerDirectionArrow arrowDirection;
    
        /// <summary>
        /// Gold is a float while the maximum is an int, so a fractional rating such as 2.5 out of 5
        /// can be held.
        /// </summary>
        private float _starsGold;
        private int _starsMax;
        public MovieClip star1;
        public MovieClip star2;
        public MovieClip star3;
        public MovieClip star4;
        public MovieClip star5;
        public MovieClip hats;
        /// <summary>
        /// Private, unlike star1 to star5, so only code in this class sets this array.
        /// </summary>
        MovieClip[] _stars;
        public int playerId;
        /// <summary>
        /// Defaults to Home.
        /// </summary>
        BaseType _lastLowBase = BaseType.Home;
        public string playerName;

        public ManualControlsPlayerPosition(string name, int capFrame, float starsGold, int starsMax, int id)
        {}
    
        /// <summary>
        /// Static and writing static fields, so one call changes the map shape for all markers,
        /// including ones created later.
        /// </summary>
        public static void SetMiniMapShape(float width, float height)
        {}
    
        public ManualControlsPlayerPosition()
        {}
        void SetupStars()
        {}
    
        internal void SetPlayerStats(string name, int capFrame, float starsGold, int starsMax, int id)
        {}
    
        /// <summary>
        /// BASE_COUNT quarters of QUARTER each add up to exactly 1.0 (4 × 0.25).
        /// </summary>
        const int BASE_COUNT = 4;
        const float QUARTER = 0.25f;
        const float EPSILON = 0.0000001f;
        static float m_mapHalfWidth, m_mapHalfHeight;
        float _prevPosition = 0;
        /// <summary>
        /// The plain overload takes only the position; the three-argument overload adds the arrow's
        /// visibility and direction.
        /// </summary>
        public void Move(float position)
        {
        }
    
        public void Move(float position, bool isArrowVisible, bool isArrowForward)
        {}
        /// <summary>
        /// Private and write-only, so arrow state can be set only from inside this class.
        /// </summary>
        bool IsArrowVisible
        {
            set
            {
            }
        }
    
        bool IsArrowForward
        {
            set
            {
            }
        }
    
        /// <summary>
        /// Takes the same horizontal and vertical flags as FlipArrowGraphics below.
        /// </summary>
        void SetArrowGraphicsFlip(bool h, bool v)
        {
        }
        void FlipArrowGraphics(bool h, bool v)
        {}
    }
}
