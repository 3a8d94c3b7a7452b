/*
 * Holds the state for a stamina meter made of three Sprites (fill, overlay and trend), with bitmap
 * draw configs looked up by FillColor. Callers supply numbers through the write-only Value, Trend
 * and Maximum properties, and choose a color with SetColor. The class keeps raw and relative
 * copies of value and trend beside the maximum. SwitchColors, FadeOut and FadeIn share the
 * tween-callback shape, and the parameterless Draw sits beside a per-sprite Draw overload.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Utils;
using Ixtarex.Casper.UI;

namespace UserInterface.HUD.Pitching
{
    public class Stamina : MovieClip, IFastAccess
    {
        /// <summary>
        /// Declared order gives the underlying values Red = 0, Orange = 1, Yellow = 2 and Green =
        /// 3.
        /// </summary>
        public enum FillColor
        {
            Red,
            Orange,
            Yellow,
            Green
        }

        /// <summary>
        /// readonly fixes only the dictionary reference after construction; its entries can still
        /// be added or replaced.
        /// </summary>
        private readonly Dictionary<FillColor, DrawConfig> _configs;
        /// <summary>
        /// The three bar Sprites are readonly references, so they can only be assigned during
        /// construction.
        /// </summary>
        private readonly Sprite _fillBar;
        private readonly Sprite _overlayBar;
        private readonly Sprite _trendBar;
        private FillColor _nextColor, _currentColor;
        /// <summary>
        /// Raw and relative copies of value and trend, plus the maximum; as fields, all start at 0
        /// before any setter runs.
        /// </summary>
        private float _value,
            _relativeValue,
            _trend,
            _relativeTrend,
            _maximum;
        /// <summary>
        /// Defaults to false until AnimateTrend is set.
        /// </summary>
        private bool _animateTrend;
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Stamina()
        {
        }
        /// <summary>
        /// duration defaults to 0, so SetColor(color) alone passes zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetColor(FillColor value, uint duration = 0)
        {
        }
        /// <summary>
        /// Write-only: with no getter, the current value cannot be read back through this property.
        /// </summary>
        public float Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Also write-only, like Value.
        /// </summary>
        public float Trend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Also write-only; it sits beside the raw and relative fields.
        /// </summary>
        public float Maximum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Write-only switch backed by _animateTrend.
        /// </summary>
        public bool AnimateTrend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        //Switch the colors
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwitchColors(Tween tween = null, object param = null)
        {
        }

        //Fade out the image
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FadeOut(Tween tween = null, object param = null)
        {
        }

        //Fade it in
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FadeIn(Tween tween = null, object param = null)
        {
        }

        //Draw the bars
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Draw()
        {
        }
        /// <summary>
        /// Overload taking one Sprite, a from-to range and a color; it shares its name with the
        /// parameterless Draw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Draw(Sprite sprite, float from, float to, FillColor color)
        {
        }
        //Helper class to draw the bars
        private class DrawConfig
        {
            /// <summary>
            /// Get-only auto-property, so it can be assigned only inside the DrawConfig
            /// constructor.
            /// </summary>
            public BitmapData BitmapData
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
            }

            public Matrix Matrix
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
            }
            /// <summary>
            /// Built from a Bitmap; DrawConfig is private to Stamina, so only Stamina can create
            /// one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DrawConfig(Bitmap bitmap)
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
