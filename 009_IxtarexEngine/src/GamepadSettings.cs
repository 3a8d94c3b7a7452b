/*
 * Holds the tuning values for a gamepad's two sticks plus one shared sensitivity, each in a
 * private field set through a property that has only a setter. A Gamepad takes one of these in its
 * constructor and keeps it. The setters store whatever they are given, with no clamping or checks,
 * so dead zones, maximum raw values and response curves can be set in any order and to any value,
 * including a null curve.
 */
namespace Ixtarex.Engine
{
    public class GamepadSettings
    {
        private float leftStickDeadZone;
        private float leftStickMaxRawValue;
        /// <summary>
        /// A single sensitivity covers both sticks; the other values come as a left set and a right
        /// set.
        /// </summary>
        private float sensitivity;
        private Curve leftStickResponse;
        private bool invertLeft;
        private bool invertLeftY;
        private float rightStickDeadZone;
        private float rightStickMaxRawValue;        
        private Curve rightStickResponse;
        private bool invertRight;
        private bool invertRightY;

        public float Sensitivity
        {
            set
            {
                sensitivity = value;
            }
        }

        public float LeftStickDeadZone
        {
            set
            {
                leftStickDeadZone = value;
            }
        }

        public float LeftStickMaxRawValue
        {
            set
            {
                leftStickMaxRawValue = value;
            }
        }

        public Curve LeftStickResponse
        {
            set
            {
                leftStickResponse = value;
            }
        }

        /// <summary>
        /// Writes invertLeft, the X inversion of the left stick; its Y inversion is the separate
        /// invertLeftY.
        /// </summary>
        public bool LeftStickInvertX
        {
            set
            {
                invertLeft = value;
            }
        }

        public bool LeftStickInvertY
        {
            set
            {
                invertLeftY = value;
            }
        }

        public float RightStickDeadZone
        {
            set
            {
                rightStickDeadZone = value;
            }
        }
        
        public float RightStickMaxRawValue
        {
            set
            {
                rightStickMaxRawValue = value;
            }
        }
        
        public Curve RightStickResponse
        {
            set
            {
                rightStickResponse = value;
            }
        }

        public bool RightStickInvertX
        {
            set
            {
                invertRight = value;
            }
        }
        
        public bool RightStickInvertY
        {
            set
            {
                invertRightY = value;
            }
        }
    }
}
