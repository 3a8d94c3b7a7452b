/*
 * Easing function signature that maps one single-precision value to another.
 */
using System;

namespace SharedComponents.Utilities.Animation
{
    public delegate Single CinematicEaseDelegate(Single k);
}
