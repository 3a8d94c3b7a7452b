/*
 * Declares a controller that holds rotation settings for a GameObject subject and a current
 * control state. The settings are a design frame rate, a buffer size, torque damping, minimum and
 * maximum rotation speeds, a default rotation, and return delay, return time and reset time.
 * Callers work with it through ApplyTorque, which takes an Angle, and Update, which takes a Time
 * step.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Engine;

namespace SharedComponents.Utilities.Animation
{
    public class RotationController
    {
        /// <summary>
        /// The four modes a controller can be in. This enum is the type of both the _controlState
        /// field and the ControlState property.
        /// </summary>
        public enum State
        {
            Controlled,
            Free,
            Returning,
            Resetting,
        }

        /// <summary>
        /// Backing fields with the same types as the DesignFrameRate, BufferSize, ControlState and
        /// Subject properties.
        /// </summary>
        float _designFrameRate;
        uint _bufferSize;
        State _controlState;
        GameObject _subject;

        public float DesignFrameRate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public uint BufferSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Torque damping, the speed limits, the default rotation and Rotation are all engine Angle
        /// values, while the timing settings below use Time.
        /// </summary>
        public Angle TorqueDamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Angle MaxRotationSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Angle MinRotationSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Angle DefaultRotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Time ReturnDelay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Time ReturnTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Time ResetTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public GameObject Subject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public State ControlState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Torque arrives as an Angle, the same type as TorqueDamp and the speed limits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyTorque(Angle torque)
        {
        }

        public Angle Rotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// The step is a Time, the same type as ReturnDelay, ReturnTime and ResetTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(Time deltaTime)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RotationController()
        {
        }
    }
}
