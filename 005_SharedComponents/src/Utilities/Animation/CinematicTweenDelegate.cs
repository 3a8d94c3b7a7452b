/*
 * Callback signature that takes a CinematicTween and an untyped extra parameter.
 */
using System;

namespace SharedComponents.Utilities.Animation
{
    public delegate void CinematicTweenDelegate(CinematicTween tween, Object param);
}
