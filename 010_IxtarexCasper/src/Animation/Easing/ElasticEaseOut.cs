/*
 * Stores the amplitude and frequency of an elastic ease-out; the Frequency setter keeps a
 * two-pi-over-frequency value in step with the frequency.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  public class ElasticEaseOut
  {
    #region Fields and Properties

    private const float DoublePi = (float) (Math.PI * 2);

    private float _amplitude;
    private float _frequency;
    private float _curve;

    public float Amplitude { [MethodImpl(MethodImplOptions.NoInlining)] set => _amplitude = value; }

    public float Frequency
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        _frequency = value;
        // With the default 0.3 this comes to about 20.94; a frequency of 0 yields infinity without
        // throwing.
        _curve = (float) (DoublePi / _frequency);
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ElasticEaseOut"/> class.
    /// </summary>
    /// <param name="amplitude">The amplitude.</param>
    /// <param name="frequency">The frequency.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ElasticEaseOut(float amplitude = 1, float frequency = .3f)
    {
      // Uses the setter rather than the field, so _curve is computed from the constructor
      // argument.
      Frequency = frequency;
      Amplitude = amplitude;
    }

    #endregion
  }
}
