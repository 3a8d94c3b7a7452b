/*
 * Drives a visual effect through start, loop and end animation clips on an embedded animator, and
 * adds or removes mesh renderers and material parameters along the way. The Animator setter
 * resolves the three clip indices. Initialize plays the start clip, and OnUpdate then advances a
 * State machine through SetNextState each time the animator reports state 0 over, raising
 * AnimationEndedEvent when the end clip starts. OnCreate gathers the descendants'
 * MaterialComponents, which ApplyParameters and the transparency switch read, so those must come
 * after creation. ApplyToMeshes fills the renderer list, which OnUpdate needs non-empty before it
 * runs the state machine, and with DestroyGOOnEnd set, finishing pools this object or its parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Templates;

namespace Game
{
    [KeepInHeadlessMode(false)]
    [Component("Game Specific/Utils/Vfx Animator", false)]
    public class VfxAnimatorComponent : Component
    {
        /// <summary>
        /// Collects parameter handles from materials whose names pass the predicate and later
        /// writes them through the stored action. The constructor used decides which action that
        /// is: the plain setter, or the main-tint setter, which also receives each material's
        /// recorded opacity.
        /// </summary>
        public class MaterialParameterSetter
        {
            private readonly string parameterName;
            private readonly Func<string, bool> materialNamePredicate;
            private readonly bool isMainTintSetter;
            private readonly Action<IMaterialParameter> setter;
            private readonly Action<IMaterialParameter, byte> setterMainTint;

            private readonly List<IMaterialParameter> materialParameters = new List<IMaterialParameter>();
            /// <summary>
            /// In main-tint mode this list stays index-aligned with materialParameters, so entry i
            /// is the opacity of the material whose parameter is entry i.
            /// </summary>
            private readonly List<byte> materialMainTintOpacity = new List<byte>();

            [MethodImpl(MethodImplOptions.NoInlining)] 
            public MaterialParameterSetter(string parameterName, Func<string, bool> materialNamePredicate, Action<IMaterialParameter> setter)
            {
                this.parameterName = parameterName;
                this.materialNamePredicate = materialNamePredicate;
                this.setter = setter;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] 
            public MaterialParameterSetter(string parameterName, Func<string, bool> materialNamePredicate, Action<IMaterialParameter, byte> setterMainTint)
            {
                this.parameterName = parameterName;
                this.materialNamePredicate = materialNamePredicate;
                this.setterMainTint = setterMainTint;
                isMainTintSetter = true;
            }

            /// <summary>
            /// Filters by material name, then stores the named parameter. A null parameterName
            /// calls the setter once with null right away and stores nothing. A missing parameter
            /// is skipped quietly unless the material's template declares it, in which case an
            /// exception is thrown. Handles accumulate over calls, so a later Apply covers every
            /// material added so far.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] 
            public void AddMaterial(Material material)
            {
                if (!materialNamePredicate(material.Name))
                {
                    return;
                }

                if (parameterName == null)
                {
                    setter(null);
                    return;
                }

                IMaterialParameter materialParameter = material.GetParameter(parameterName);
                if (materialParameter == null)
                {
                    if (Template.ParameterExists(material.Asset, parameterName))
                    {
                        throw new Exception($"No material parameter named \"{parameterName}\" found in material \"{material.Name}\"");
                    }
                    
                    return;
                }

                materialParameters.Add(materialParameter);

                if (isMainTintSetter)
                {
                    Vec4Parameter parameter = material.GetParameter("mainTintColor") as Vec4Parameter;
                    // Opacity is the W component of mainTintColor, or 255 when the material has no
                    // such Vec4 parameter, so both lists grow together.
                    materialMainTintOpacity.Add(parameter?.Value.W ?? 255);
                }
            }

            /// <summary>
            /// Writes every stored parameter. In main-tint mode, index i of both lists is passed
            /// together; for example, the third parameter goes with the third recorded opacity.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] 
            public void Apply()
            {
                for (int i = 0; i < materialParameters.Count; i++)
                {
                    if (isMainTintSetter)
                    {
                        setterMainTint(materialParameters[i], materialMainTintOpacity[i]);
                    }
                    else if (materialParameters[i] != null)
                    {
                        setter(materialParameters[i]);
                    }
                }
            }
        }
        
        /// <summary>
        /// Ties one renderer's UserEnabled flag to a condition that is evaluated again on each
        /// Update call, which OnUpdate makes every frame before it checks the state.
        /// </summary>
        private class MeshRendererSwitch
        {
            private readonly MeshRendererComponent meshRenderer;
            private readonly Func<bool> enabledCondition;

            [MethodImpl(MethodImplOptions.NoInlining)] 
            public MeshRendererSwitch(MeshRendererComponent meshRenderer, Func<bool> enabledCondition)
            {
                this.meshRenderer = meshRenderer;
                this.enabledCondition = enabledCondition;
            }

            [MethodImpl(MethodImplOptions.NoInlining)] 
            public void Update()
            {
                meshRenderer.UserEnabled = enabledCondition();
            }
        }

        private enum State
        {
            Start = 0,
            Loop = 1,
            WaitForLoopEnd = 2,
            End = 3,
            Done = 4,
        }
        
        /// <summary>
        /// These clip names are looked up by the Animator setter; a loop index of -1 sends Start
        /// straight to End in SetNextState.
        /// </summary>
        private const string startClipName = "start";
        private const string loopClipName = "loop";
        private const string endClipName = "end";
        
        private EmbeddedAnimatorComponent animator;
        private bool waitForLoopEndToSwitchToEndClip = false;
        private bool pendingWaitForLoopEnd = false;
        private bool destroyGOOnEnd = false;
        /// <summary>
        /// Only read when destroyGOOnEnd is set, in which case pooling targets the parent if there
        /// is one.
        /// </summary>
        private bool destroyParentOnEnd = true;
        private bool startOnActivate = true;
        /// <summary>
        /// True by default, so OnStart does not start the clips unless this is cleared.
        /// </summary>
        private bool _skipStart = true;
        private bool disableTransparentMeshEffectMaterials;

        private int startClipIndex;
        private int loopClipIndex;
        private int endClipIndex;

        private State currentState;
        
        private readonly List<MeshRendererComponent> meshRenderers = new List<MeshRendererComponent>();
        private readonly List<MeshRendererSwitch> meshRendererSwitches = new List<MeshRendererSwitch>();
        private MaterialComponent[] vfxMaterialComponents;
        private MaterialParameterSetter[] materialParameterSetters;
        private EventHandler animationEnded;

        private Action<VfxAnimatorComponent> stopped;

        /// <summary>
        /// Resolves the start, loop and end clip indices once. Initialize and OnUpdate use the
        /// animator, so it must be assigned before the component activates or starts.
        /// </summary>
        public EmbeddedAnimatorComponent Animator { 
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set {
                animator = value;

                startClipIndex = animator.Animation.GetClipIndex(startClipName);
                loopClipIndex = animator.Animation.GetClipIndex(loopClipName);
                endClipIndex = animator.Animation.GetClipIndex(endClipName);
            } 
        }

        [TemplateIgnore(true)]
        [Browsable(false)]
        public bool WaitForLoopEndToSwitchToEndClip { 
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set { 
                waitForLoopEndToSwitchToEndClip = value; 

                // Marks the next Loop to be diverted to WaitForLoopEnd. It is not set while
                // DisableTransparentMeshEffectMaterials is on, because SetNextState already
                // diverts every Loop in that case. Setting the property to false does not clear a
                // pending flag.
                if( value && pendingWaitForLoopEnd != true && disableTransparentMeshEffectMaterials == false )
                    pendingWaitForLoopEnd = true; 
            } 
        }
        public bool DestroyGOOnEnd { 
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set { destroyGOOnEnd = value; } 
        }
        
        [VisibleIf("DestroyGOOnEnd")]
        public bool DestroyParentOnEnd { 
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set { destroyParentOnEnd = value; } 
        }

        public bool StartOnActivate { 
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set { startOnActivate = value; } 
        }

        public bool DisableTransparentMeshEffectMaterials { 
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set { disableTransparentMeshEffectMaterials = value; } 
        }

        [Browsable(false)]
        [TemplateIgnore(true)]
        public bool SkipStart 
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set { _skipStart = value; }
        }

        /// <summary>
        /// Raised by SetNextState when the end clip starts playing, not when it finishes.
        /// </summary>
        public event EventHandler AnimationEndedEvent 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { animationEnded += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { animationEnded -= value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override void OnStart()
        {
            // Initialize can run here and again in OnActivate. Each call restarts from the start
            // clip.
            if (_skipStart == false)
            {
                Initialize();
            }
        }

        /// <summary>
        /// Raised from OnStop with this component as the argument.
        /// </summary>
        public event Action<VfxAnimatorComponent> StoppedEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            add { stopped += value; }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            remove { stopped -= value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override void OnStop()
        {
            stopped?.Invoke(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override void OnActivate()
        {
            // startOnActivate defaults to true, so each activation restarts from the start clip
            // unless the option is cleared.
            if(startOnActivate)
            {
                Initialize();
            }
        }
        /// <summary>
        /// Resets to Start and plays the start clip once on state 0, which OnUpdate then polls
        /// through IsStateOver(0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public void Initialize()
        {
            currentState = State.Start;
            animator.PlayOneTime(startClipIndex, 0);
            return;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override void OnUpdate()
        {
            // Without renderers from ApplyToMeshes the state machine never runs. Each frame only
            // calls Destroy, which pools only when DestroyGOOnEnd is set.
            if (meshRenderers.Count == 0)
            {
                RemoveAllMeshRenderers();
                Destroy();
                return;
            }
            
            // Switches refresh before the state check, so renderer visibility follows the current
            // material blend modes each frame.
            foreach (MeshRendererSwitch meshRendererState in meshRendererSwitches)
            {
                meshRendererState.Update();
            }
            
            // Start, Loop and WaitForLoopEnd each advance only once the clip on state 0 reports
            // over. For example, with a loop clip present, Start goes to Loop, and when that
            // single loop playback ends, Loop goes to End.
            switch (currentState)
            {
                case State.Start:
                    if (animator.Animation.IsStateOver(0))
                    {
                        SetNextState();
                    }
                    break;
                
                case State.Loop:
                    
                    if (animator.Animation.IsStateOver(0))
                    {
                        SetNextState();
                    }
                    break;

                case State.WaitForLoopEnd:

                    if (animator.Animation.IsStateOver(0))
                    {
                        SetNextState();
                    }
                    break;
                
                case State.End:

                    // The added renderers are removed when the end clip finishes; the state then
                    // moves to Done, whose case calls Destroy on the next update.
                    if (animator.Animation.IsStateOver(0))
                    {
                        RemoveAllMeshRenderers();
                        SetNextState();
                    }
                    break;

                case State.Done:
                    Destroy();
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only Start and Loop can be diverted; in WaitForLoopEnd, End or Done the call does
        /// nothing. The clip already playing is not cut: OnUpdate moves on when it reports over,
        /// and SetNextState then plays the end clip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public void TriggerEnd()
        {
            if (currentState == State.Start || currentState == State.Loop)
            {
                currentState = State.WaitForLoopEnd;
            }
        }

        /// <summary>
        /// Adds one visual-only renderer per mesh to this GameObject, borrowing the
        /// MaterialComponent from the mesh's own GameObject. These renderers are what OnUpdate
        /// counts and RemoveAllMeshRenderers strips.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public void ApplyToMeshes(IEnumerable<MeshComponent> meshes)
        {
            foreach (MeshComponent meshComponent in meshes)
            {
                MeshRendererComponent meshRenderer = GameObject.AddComponent<MeshRendererComponent>();
                meshRenderer.DrawModes = DrawModes.Visual;
                meshRenderer.MaterialComponent = meshComponent.GameObject.GetComponent<MaterialComponent>();
                meshRenderers.Add(meshRenderer);
            }
        }
        
        /// <summary>
        /// Feeds each setter every non-null material of every vfx MaterialComponent, then applies
        /// it. vfxMaterialComponents is filled in OnCreate, so this must run after creation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public void ApplyParameters(MaterialParameterSetter[] parameterSetters)
        {
            foreach (MaterialParameterSetter materialParameterSetter in parameterSetters)
            {
                foreach (MaterialComponent materialComponent in vfxMaterialComponents)
                {
                    foreach (Material material in materialComponent.Materials.Where(mat => mat != null))
                    {
                        materialParameterSetter.AddMaterial(material);
                    }
                }

                materialParameterSetter.Apply();
            }
        }

        /// <summary>
        /// Calls Apply on each setter built in OnCreate, which writes only the parameters those
        /// setters have already collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public void RemoveParameters()
        {
            foreach (MaterialParameterSetter materialParameterSetter in materialParameterSetters)
                materialParameterSetter.Apply();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override void OnCreate()
        {
            GameObject.AddComponent<EmbeddedAnimatorComponent>();
            // The vfx materials are the MaterialComponents of the descendants; ApplyParameters, the
            // transparency switch and the setters below read them.
            vfxMaterialComponents = GameObject.GetAllDescendants().SelectMany(go => go.GetComponents<MaterialComponent>()).ToArray();

            if (disableTransparentMeshEffectMaterials)
            {
                // The renderer stays enabled only while no vfx material uses CustomTransparency.
                // The flag is read here, so it must be set before creation.
                meshRendererSwitches.Add(new MeshRendererSwitch(GameObject.GetComponent<MeshRendererComponent>(), () => !vfxMaterialComponents.SelectMany(mc => mc.Materials).Any(m => m.EffectMaterial.Alpha == BlendMode.CustomTransparency)));
            }
            
            // Builds one setter per distinct provider. Distinct on the anonymous type compares
            // Parameter and Setter by value, so two sub-materials sharing the same default
            // parameter and instance yield a single setter. Each setter's action ignores its
            // argument and sets the provider instance's ParameterValue to 1.
            materialParameterSetters = vfxMaterialComponents.SelectMany(mc => mc.Materials).SelectMany(m => m.EffectMaterial.GetSubMaterials().SelectMany(sm => sm.MaterialProviders)).Select(mp => new
            {
                Parameter = mp.DefaultParameter,
                Setter = mp.Instance
            }).Distinct().Select(mps => new MaterialParameterSetter(mps.Parameter, null, _ =>
            {
                mps.Setter.ParameterValue = 1;
            })).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void RemoveAllMeshRenderers()
        {
            // Removes the renderers from the GameObject but leaves them in meshRenderers, so the
            // Count check in OnUpdate still sees them.
            foreach (MeshRendererComponent meshRenderer in meshRenderers)
            {
                GameObject.RemoveComponent(meshRenderer);
            }
        }

        /// <summary>
        /// Advances currentState one step and plays the matching clip. Start goes to Loop, or to
        /// End when the loop index is -1 or DestroyGOOnEnd is set. Loop and WaitForLoopEnd go to
        /// End. End goes to Done and, when DestroyGOOnEnd is set, pools the object or its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void SetNextState()
        {
            // state before setting
            if (currentState == State.Start)
            {
                if (loopClipIndex == -1 || destroyGOOnEnd == true)
                    currentState = State.End;
                else
                {
                    currentState = State.Loop;
                }
            }
            else if(currentState == State.Loop || currentState == State.WaitForLoopEnd)
            {
                currentState = State.End;
            }
            else 
            {
                currentState = State.Done;
                if (destroyGOOnEnd == true)
                {
                    if (GameObject.Parent != null && destroyParentOnEnd == true)
                        GameObject.Parent.ClearAndPool();
                    else
                        GameObject.ClearAndPool();
                }
                
            }
            
            // state after setting
            if (currentState == State.Loop && loopClipIndex == -1)
            {
                currentState = State.WaitForLoopEnd;
            }
            
            // A pending request, or the transparency option, turns a fresh Loop into
            // WaitForLoopEnd. Only the pending flag is consumed, so the transparency option
            // diverts every Loop.
            if (pendingWaitForLoopEnd == true || disableTransparentMeshEffectMaterials == true)
            {
                if (currentState == State.Loop)
                {
                    pendingWaitForLoopEnd = false;
                    currentState = State.WaitForLoopEnd;
                }
            }
            
            // WaitForLoopEnd starts no new clip, so OnUpdate proceeds on the next IsStateOver(0)
            // report for the clip left on state 0.
            if (currentState == State.WaitForLoopEnd)
            {
                return;
            }
            // Loop selects the loop clip and End selects the end clip.
            animator.PlayOneTime(currentState == State.Start ? startClipIndex : currentState == State.Loop ? loopClipIndex : endClipIndex, 0);
            
            if(currentState == State.End)
            {
                animationEnded?.Invoke(this, new EventArgs());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void Destroy()
        {
            // When DestroyGOOnEnd is set, the parent is pooled when one exists and
            // DestroyParentOnEnd is set.
            if ( destroyGOOnEnd == false ) return;

            if (GameObject.Parent != null && destroyParentOnEnd == true)
            {
                GameObject.Parent.ClearAndPool();
                return;
            }
            
            // Without a parent, or with DestroyParentOnEnd cleared, this object itself is pooled.
            GameObject.ClearAndPool();
        }
    }
}
