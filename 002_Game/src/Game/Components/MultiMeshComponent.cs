/*
 * Creates a container object when the component is created and fills it with one loaded object per
 * template path, giving each its own animator and shadow settings. Assigning a new template list
 * destroys everything in the container and loads it again. Changing either animator setting
 * removes and re-adds the animator on every loaded object, using the stored values. Animator
 * setters reach every loaded object that has an animator, while the getters read only the first
 * one they find. Animator events from any loaded object are passed on through the one public
 * handler field.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;
using System.ComponentModel;
using System.Collections.Generic;
using Component = Ixtarex.Engine.Component;


namespace Game.Components
{
    /// <summary>
    /// Setting a property before OnCreate only stores the value, because the reload and recreate
    /// helpers return early while meshContainerObject is still null; OnCreate then loads from the
    /// stored template list.
    /// </summary>
    [KeepInHeadlessMode(false)]
    [Component("MultiMeshComponent", false)]
    public class MultiMeshComponent : Component
    { // BEGIN class

        #region FIELDS

        /// <summary>
        /// Null until OnCreate. It holds one direct child per loaded template, and all animator
        /// queries walk only those direct children, not deeper descendants.
        /// </summary>
        public GameObject meshContainerObject;
        /// <summary>
        /// Read each time an animator event fires rather than when the animator is built, so
        /// assigning it later still reaches animators that already exist.
        /// </summary>
        public AnimatorEventHandler AnimatorEventHandler;

        private List<string> templateNameListInternal = new List<string>();

        #endregion

        #region PROPERTIES

        [FileName("All", "*.bdae; *.tx")]
        public List<string> TemplateNameList
        {
            set
            {
                // The list is kept by reference, so editing it in place afterwards triggers no
                // reload; only assigning the property again does.
                templateNameListInternal = value;
                ReloadMeshesFromTemplateList();
            }
            get
            {
                return templateNameListInternal;
            }
        }

        private string animatorGraphNameInternal;
        private string animatorGraphCharacterNameInternal;

        [FileName("All", "*.bdae")]
        public string AnimatorGraphName
        {
            set
            {
                // Stored before RecreateAnimators runs because CreateAnimatorOnObject reads this
                // field, not the incoming value.
                animatorGraphNameInternal = value;
                RecreateAnimators();
            }
            get
            {
                return animatorGraphNameInternal;
            }
        }

        public string AnimatorGraphCharacterName
        {
            set
            {
                // Setting both animator names one after the other rebuilds every animator twice,
                // the first time with the old value of the other name.
                animatorGraphCharacterNameInternal = value;
                RecreateAnimators();
            }
            get
            {
                return animatorGraphCharacterNameInternal;
            }
        }

        #endregion

        #region PUBLIC FUNCTIONS

        /// <summary>
        /// Each pass takes the first child instead of enumerating Children, since Destroy changes
        /// that collection; the loop ends only once destroyed children stop counting toward
        /// ChildrenCount.
        /// </summary>
        public void ClearMeshes()
        {
            // destroy all models
            while (meshContainerObject.ChildrenCount > 0)
            {
                meshContainerObject.Children.First().Destroy();
            }
        }

        public void AddMesh(string meshName, bool receiveShadow, bool castShadow)
        {
            if (meshName == null)
            {
                return;
            }

            // The loaded object becomes a direct child of the container, which is the level the
            // animator methods iterate.
            var meshObj = meshContainerObject.AddGameObjectFromFile(meshName);

            if (meshObj == null)
            {
                return;
            }

            // A loaded object with no children is removed at once and gets neither an animator nor
            // shadow flags.
            if (meshObj.ChildrenCount == 0)
            {
                meshObj.Destroy();
                return;
            }


            // Placed on the loaded root, the same direct child that RecreateAnimators and the
            // animator getters later inspect.
            CreateAnimatorOnObject(meshObj);


            var componentList = new List<Ixtarex.Engine.MeshComponent>();
            // Collects the root and every nested MeshComponent, so the shadow flags also reach
            // meshes deep in the loaded hierarchy.
            AppendMeshList(componentList, meshObj);

            foreach (var c in componentList)
            {
                c.CastShadow = castShadow;
                c.ReceiveShadow = receiveShadow;
            }
        }

        /// <summary>
        /// Returns the index from the first child with an animator, or -1 when none has one; the
        /// Set*Value methods then apply that same index to every animator.
        /// </summary>
        public int GetVariableIndex(string variableName)
        {
            int idx = -1;

            foreach(GameObject child in meshContainerObject.Children)
            {
                var animatorComponent = child.GetComponent<AnimatorComponent>();
                if ( animatorComponent != null)
                {
                    idx = animatorComponent.GetVariableIndex(variableName);
                    break;
                }
            }

            return idx;
        }

        public void SetBoolValue(int idx, bool value)
        {
            // The explicit lambda parameter types fix T for SetGenericValue; the other typed
            // setters below follow the same pattern.
            SetGenericValue(idx, value, (AnimatorComponent a, int i, bool v) => a.SetBoolValue(i, v));
        }

        public void SetFloatValue(int idx, float value)
        {
            SetGenericValue(idx, value, (AnimatorComponent a, int i, float v) => a.SetFloatValue(i, v));
        }

        public void SetIntValue(int idx, int value)
        {
            SetGenericValue(idx, value, (AnimatorComponent a, int i, int v) => a.SetIntValue(i, v));
        }

        public void SetUIntValue(int idx, uint value)
        {
            SetGenericValue(idx, value, (AnimatorComponent a, int i, uint v) => a.SetUIntValue(i, v));
        }

        public void SetVector2Value(int idx, Vector2 value)
        {
            SetGenericValue(idx, value, (AnimatorComponent a, int i, Vector2 v) => a.SetVector2Value(i, v));
        }

        public void SetVector3Value(int idx, Vector3 value)
        {
            SetGenericValue(idx, value, (AnimatorComponent a, int i, Vector3 v) => a.SetVector3Value(i, v));
        }

        public void SetQuaternionValue(int idx, Quaternion value)
        {
            SetGenericValue(idx, value, (AnimatorComponent a, int i, Quaternion v) => a.SetQuaternionValue(i, v));
        }

        public void SetColorValue(int idx, Color value)
        {
            SetGenericValue(idx, value, (AnimatorComponent a, int i, Color v) => a.SetColorValue(i, v));
        }

        public void SetStringValue(int idx, string value)
        {
            SetGenericValue(idx, value, (AnimatorComponent a, int i, string v) => a.SetStringValue(i, v));
        }

        /// <summary>
        /// Returns 0 when no child has an animator; otherwise it returns only the first animator's
        /// count.
        /// </summary>
        public uint GetAnimationStateMachineCount()
        {
            uint stateMachineCount = 0;

            foreach (GameObject child in meshContainerObject.Children)
            {
                var animatorComponent = child.GetComponent<AnimatorComponent>();
                if (animatorComponent != null)
                {
                    stateMachineCount = animatorComponent.GetAnimationStateMachineCount();
                    break;
                }
            }

            return stateMachineCount;
        }

        public string GetAnimationStateMachineName(uint index)
        {
            // Stays empty when no child has an animator.
            string stateMachineName = string.Empty;

            foreach (GameObject child in meshContainerObject.Children)
            {
                var animatorComponent = child.GetComponent<AnimatorComponent>();
                if (animatorComponent != null)
                {
                    stateMachineName = animatorComponent.GetAnimationStateMachineName(index);
                    break;
                }
            }

            return stateMachineName;
        }

        /// <summary>
        /// Unlike the getters, this assigns the state machine on every animator, not just the first
        /// one.
        /// </summary>
        public void SetAnimationStateMachine(string animationStateMachineName)
        {
            foreach (GameObject child in meshContainerObject.Children)
            {
                var animatorComponent = child.GetComponent<AnimatorComponent>();
                if (animatorComponent != null)
                {
                    animatorComponent.RootStateMachine = animationStateMachineName;
                }
            }
        }

        public uint GetAnimationPackageCount()
        {
            // Returns 0 when no child has an animator.
            uint packageCount = 0;

            foreach (GameObject child in meshContainerObject.Children)
            {
                var animatorComponent = child.GetComponent<AnimatorComponent>();
                if (animatorComponent != null)
                {
                    packageCount = animatorComponent.GetAnimationPackageCount();
                    break;
                }
            }

            return packageCount;
        }

        public string GetAnimationPackageName(uint index)
        {
            string packageName = string.Empty;

            foreach (GameObject child in meshContainerObject.Children)
            {
                var animatorComponent = child.GetComponent<AnimatorComponent>();
                if (animatorComponent != null)
                {
                    packageName = animatorComponent.GetAnimationPackageName(index);
                    break;
                }
            }

            return packageName;
        }

        /// <summary>
        /// Applied to every child animator, which keeps them consistent with the first-animator
        /// getters.
        /// </summary>
        public void SetAnimationPackage(string animationPackage)
        {
            foreach (GameObject child in meshContainerObject.Children)
            {
                var animatorComponent = child.GetComponent<AnimatorComponent>();
                if (animatorComponent != null)
                {
                    animatorComponent.AnimationPackage = animationPackage;
                }
            }
        }

        public void RaiseEvent(string eventName)
        {
            foreach (GameObject child in meshContainerObject.Children)
            {
                var animatorComponent = child.GetComponent<AnimatorComponent>();
                // Children without an animator are skipped by the null-conditional call.
                animatorComponent?.RaiseEvent(eventName);
            }
        }

        public List<MeshComponent> GetMeshList()
        {
            var meshComponentList = new List<MeshComponent>();

            // The walk starts at the container itself, so any MeshComponent on the container would
            // come first, followed by its descendants in depth-first order.
            AppendMeshList(meshComponentList, meshContainerObject);

            return meshComponentList;
        }

        public List<MaterialComponent> GetMaterialList()
        {
            var materialComponentList = new List<MaterialComponent>();

            AppendMaterialList(materialComponentList, meshContainerObject);

            return materialComponentList;
        }

        #endregion

        #region PRIVATE / PROTECTED FUNCTIONS

        //MAIN FUNCTIONS

        protected override void OnCreate()
        {
            // The container is created before the reload, so a template list assigned earlier is
            // loaded here.
            meshContainerObject = GameObject.AddGameObject((TObject)null, "AutoGenerated");
            meshContainerObject.CanSave = false;
            meshContainerObject.Locked = true;

            // Without this call, a template list set before creation would never be loaded,
            // because the setter's reload returned early.
            ReloadMeshesFromTemplateList();
        }

        //AUXILIARY FUNCTIONS
        private void SetGenericValue<T>(int idx, T value, Action<AnimatorComponent, int, T> action)
        {
            // A -1 from GetVariableIndex therefore makes every typed setter do nothing.
            if (idx < 0)
            {
                return;
            }

            foreach (GameObject child in meshContainerObject.Children)
            {
                AnimatorComponent component = child.GetComponent<AnimatorComponent>();
                if (component != null)
                {
                    action.Invoke(component, idx, value);
                }
            }
        }

        private void AppendMeshList(List<MeshComponent> meshListToAppend, GameObject parentObject)
        {
            // A null container or list ends that branch quietly, so GetMeshList on an uncreated
            // component returns an empty list.
            if (meshListToAppend == null || parentObject == null)
            {
                return;
            }

            var mesh = parentObject.GetComponent<MeshComponent>();
            if(mesh != null)
            {
                // The parent is added before its children, giving a pre-order list.
                meshListToAppend.Add(mesh);
            }

            foreach(var child in parentObject.Children)
            {
                AppendMeshList(meshListToAppend, child);
            }
        }

        private void AppendMaterialList(List<MaterialComponent> materialListToAppend, GameObject parentObject)
        {
            if (materialListToAppend == null || parentObject == null)
            {
                return;
            }

            // Same depth-first, parent-first walk as AppendMeshList, collecting MaterialComponent
            // instead.
            var material = parentObject.GetComponent<MaterialComponent>();
            if (material != null)
            {
                materialListToAppend.Add(material);
            }

            foreach (var child in parentObject.Children)
            {
                AppendMaterialList(materialListToAppend, child);
            }
        }

        private void CreateAnimatorOnObject(GameObject meshObj)
        {
            var animatorComponent = meshObj.AddComponent<AnimatorComponent>();
            animatorComponent.DatabasePath = animatorGraphNameInternal;
            animatorComponent.Character = animatorGraphCharacterNameInternal;
            // The handler is wrapped in a lambda so that it looks up AnimatorEventHandler each
            // time an event fires, and a null handler drops the event.
            animatorComponent.EventHandlers += (sender, animationEventArgs) =>
            {
                AnimatorEventHandler?.Invoke(sender, animationEventArgs);
            };
        }

        private void ReloadMeshesFromTemplateList()
        {
            if (meshContainerObject == null)
            {
                return;
            }

            // Every previous object is destroyed first, so an empty list leaves the container
            // empty, and a null entry in the list is skipped by AddMesh.
            ClearMeshes();

            foreach (string templateName in templateNameListInternal)
            {
                // Templates loaded through the list always both receive and cast shadows.
                AddMesh(templateName, true, true);
            }
        }

        private void RecreateAnimators()
        {
            if (meshContainerObject == null)
            {
                return;
            }

            // Every direct child gets a fresh animator, including one that had none. Removing the
            // old animator first keeps one animator per child, for example two children with
            // animators still end with two animators, not four.
            foreach (GameObject child in meshContainerObject.Children)
            {
                var animatorComponent = child.GetComponent<AnimatorComponent>();
                if (animatorComponent != null)
                {
                    child.RemoveComponent(animatorComponent);
                }
                CreateAnimatorOnObject(child);
            }
        }

        #endregion

    } // END class

} // END namespace
