/*
 * Declares the athlete animation component's public surface and the state it keeps. Callers
 * register callbacks against named animation events, start an animation from an
 * AthleteVisual.StateType, and push typed variables through one setter per type. Pause and global
 * time-scale settings arrive through write-only properties. The component keeps a list of
 * event-name and callback pairs, a string-to-int variable map, pause and time-scale fields, and an
 * animator reference.
 */
using Ixtarex.Util;
using Ixtarex.Engine;
using AnimationDefines = DataRepositories.AthleteVisualAnimationDataRepository.AnimationDefines;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Texture = Ixtarex.Engine.Texture;

namespace Game
{
    [Component("Game/Animations/AnimationControllerComponent", false)]
    [KeepInHeadlessMode(false)]
    public class AnimationControllerComponent : Component
    {
        /// <summary>
        /// Public constants so that callers and the component share a single spelling of the
        /// end-of-animation event name and the next-state variable name.
        /// </summary>
        public const string endAnimationEventName = "EndAnim";
        public const string nextStateVariableName = "NextState";
        public delegate void AnimationEventCallback();
        /// <summary>
        /// Starts as null, so any invocation must first check for null or use the ?. operator, or
        /// it throws NullReferenceException.
        /// </summary>
        public AnimationEventCallback OnAnimationFinished = null;
        protected bool m_animFinished = false;

        /// <summary>
        /// A List rather than a dictionary, so the same event name can appear in several entries,
        /// each with its own callback.
        /// </summary>
        protected List<AnimationEventCallBackInfo> m_animationEventCallbacks = new List<AnimationEventCallBackInfo>();

        /// <summary>
        /// Pairs one event name with the callback to run for it; each entry in
        /// m_animationEventCallbacks is one of these.
        /// </summary>
        protected class AnimationEventCallBackInfo
        {
            public string eventName;
            public AnimationEventCallback onEventCallback;
        }

        private bool m_animPaused;
        private float m_globalTimeScale;
        private AnimatorComponent m_animator ;
        /// <summary>
        /// Maps variable names to int values; adding a key that already exists with Add throws,
        /// while the indexer overwrites it.
        /// </summary>
        private Dictionary<string, int> m_variables = new Dictionary<string, int>();

        [VisitableMethod(Token = 33322, Level = 8)]
        public override void OnStart()
        {
        }

        [VisitableMethod(Token = 33323, Level = 8)]
        public override void OnStop()
        {
        }

        [VisitableMethod(Token = 33324, Level = 8)]
        public override void OnPostStart()
        {
        }

        [VisitableMethod(Token = 33325, Level = 8)]
        public override void OnUpdate()
        {
        }

        [VisitableMethod(Token = 33326, Level = 8)]
        public override void OnBeforeRender(RenderInfo renderInfo)
        {
        }


        [VisitableMethod(Token = 33327, Level = 8)]
        public void AddAnimEventListener(string eventName, AnimationEventCallback onEvent)
        {
        }

        /// <summary>
        /// A bare null argument is ambiguous between this overload and the string overload below,
        /// so call sites must cast it to pick one.
        /// </summary>
        [VisitableMethod(Token = 33328, Level = 8)]
        public void RemoveAnimEventListener(AnimationEventCallback onEvent)
        {
        }

        [VisitableMethod(Token = 33329, Level = 8)]
        public void RemoveAnimEventListener(string eventName)
        {
        }

        [VisitableMethod(Token = 33330, Level = 8)]
        public void RemoveAnimEventListener(string eventName, AnimationEventCallback onEvent)
        {
        }

        /// <summary>
        /// Callers that omit estAnimationTime pass 1.
        /// </summary>
        [VisitableMethod(Token = 33331, Level = 8)]
        public void StartAnimation(AthleteVisual.StateType animationID, float estAnimationTime = 1f)
        {
        }


        /// <summary>
        /// Get-only auto-property, so it can be assigned only in a constructor or initializer, and
        /// its storage is distinct from the m_animator field.
        /// </summary>
        [VisitableProperty(Token = 33333, Level = 8)]
        public AnimatorComponent Animator
        {
            [VisitableMethod(Token = 33332, Level = 8)] get;
        }

       
        /// <summary>
        /// Each value type has its own distinctly named setter rather than an overload, so the call
        /// site picks the type by method name.
        /// </summary>
        [VisitableMethod(Token = 33334, Level = 8)]
        public void SetBoolVariable(string name, bool value)
        {
        }

        [VisitableMethod(Token = 33335, Level = 8)]
        public void SetIntVariable(string name, int value)
        {
        }

        [VisitableMethod(Token = 33336, Level = 8)]
        public void SetUIntVariable(string name, uint value)
        {
        }

        [VisitableMethod(Token = 33337, Level = 8)]
        public void SetFloatVariable(string name, float value)
        {
        }

        [VisitableMethod(Token = 33338, Level = 8)]
        public void SetVector2Variable(string name, Vector2 value)
        {
        }

        [VisitableMethod(Token = 33339, Level = 8)]
        public void SetVector3Variable(string name, Vector3 value)
        {
        }

        [VisitableMethod(Token = 33340, Level = 8)]
        public void SetColorVariable(string name, Color value)
        {
        }

        [VisitableMethod(Token = 33341, Level = 8)]
        public void SetQuaternionVariable(string name, Quaternion value)
        {
        }

        [VisitableMethod(Token = 33342, Level = 8)]
        public void SetStringVariable(string name, string value)
        {
        }

        [VisitableMethod(Token = 33343, Level = 8)]
        protected override void OnDestroy()
        {
        }


        /// <summary>
        /// Static, so it cannot read or change the instance fields; it works only on the bone
        /// passed in.
        /// </summary>
        [VisitableMethod(Token = 33344, Level = 8)]
        private static void ResetAnimationScale(GameObject bone)
        {
        }

        /// <summary>
        /// Write-only: reading GlobalTimeScale does not compile; the field that holds the scale is
        /// m_globalTimeScale.
        /// </summary>
        [VisitableProperty(Token = 33346, Level = 8)]
        public float GlobalTimeScale
        {
            [VisitableMethod(Token = 33345, Level = 8)]
            set
            {
            }
        }

        /// <summary>
        /// Has the (object sender, AnimatorEventArgs e) shape, so it can be subscribed to a
        /// delegate with that signature.
        /// </summary>
        [VisitableMethod(Token = 33347, Level = 8)]
        private void EventHandlers(object sender, AnimatorEventArgs e)
        {
        }

        /// <summary>
        /// Write-only, like GlobalTimeScale; the paused flag itself is m_animPaused.
        /// </summary>
        [VisitableProperty(Token = 33349, Level = 8)]
        public bool PauseAnimation
        {
            [VisitableMethod(Token = 33348, Level = 8)]
            set
            {
            }
        }
    }
}
