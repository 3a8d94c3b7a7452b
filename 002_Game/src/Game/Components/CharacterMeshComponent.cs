/*
 * Builds a character's visible parts at runtime under three child containers that are never saved
 * and are locked. One container holds meshes loaded from the template file list, one holds a
 * single merged modular skinned mesh, and one holds a skeleton loaded from file that carries an
 * animator. Until OnCreate creates the containers and sets the created flag, the property setters
 * only store their values. Once created, each setter rebuilds the part it affects. Loaded meshes
 * lose their own "bn_" bone subtrees and are bound to the skeleton's Collada root. The visibility
 * flags choose which mesh container is enabled.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;

namespace Game.Components
{
    [KeepInHeadlessMode(false)]
    [Component("CharacterMeshComponent", false)]
    public class CharacterMeshComponent : Component
    {
        public AnimatorComponent Animator
        {
            get
            {
                return animatorInternal;
            }
        }

        public bool ShowMerged
        {
            get
            {
                return showMergedInternal;
            }

            set
            {
                // The containers exist only after OnCreate, so before then the value is only
                // stored and OnCreate applies it later.
                showMergedInternal = value;
                if (created)
                {
                    RefreshObjectVisibility();
                }
            }
        }

        public bool Visible
        {
            get
            {
                return visibleInternal;
            }

            set
            {
                visibleInternal = value;
                if (created)
                {
                    RefreshObjectVisibility();
                }
            }
        }

        [FileName("All", "*.bdae")]
        public string Skeleton
        {
            get
            {
                return skeletonNameInternal;
            }

            set
            {
                skeletonNameInternal = value;
                if (created)
                {
                    // Rebuilding the skeleton also rebuilds the animator and rebinds every loaded
                    // mesh, so changing this path resets any runtime animator state.
                    RecreateSkeletonObject();
                }
            }
        }

        [FileName("All", "*.bdae; *.tx")]
        public List<string> TemplateNameList
        {
            get
            {
                return templateNameListInternal;
            }

            set
            {
                templateNameListInternal = value;
                if (created)
                {
                    // Only assigning a new list triggers a reload; adding to or removing from the
                    // returned list in place leaves the loaded meshes unchanged.
                    ReloadMeshesFromTemplateList();
                }
            }
        }

        [FileName("All", "*.bdae")]
        public string AnimatorGraph
        {
            get
            {
                return animatorGraphNameInternal;
            }

            set
            {
                animatorGraphNameInternal = value;
                if (created)
                {
                    // Has no effect until a skeleton is loaded, because RecreateAnimator returns
                    // early without one.
                    RecreateAnimator();
                }
            }
        }

        public string StoredAnimatorGraphCharacterName { get; set; }

        public string StoredAnimatorPackageName { get; set; }

        public string StoredAnimatorStateMachineName { get; set; }

        [Verb("Set StoredAnimatorData")]
        public void SetStoredAnimatorData()
        {
            // With no skeleton loaded there is no animator, and the stored values are not applied.
            if(animatorInternal != null)
            {
                animatorInternal.Character = StoredAnimatorGraphCharacterName;
                animatorInternal.AnimationPackage = StoredAnimatorPackageName;
                animatorInternal.RootStateMachine = StoredAnimatorStateMachineName;
            }
        }

        public void ClearMeshes()
        {
            ClearModularMesh();

            while (meshContainerObject.ChildrenCount > 0)
            {
                // Each pass takes the current first child instead of iterating Children, so the
                // collection is never enumerated while it shrinks.
                meshContainerObject.Children.First().Destroy();
            }
        }

        /// <summary>
        /// Destroys each descendant whose name starts with "bn_" together with its whole subtree,
        /// and searches every other child. For example, with mesh → Body → bn_root → bn_spine,
        /// bn_root and bn_spine are removed and Body is kept. The children are copied to an array
        /// first because destroying them during enumeration would change the collection.
        /// </summary>
        private void DeleteBoneTree(GameObject mesh)
        {
            foreach (var child in System.Linq.Enumerable.ToArray(mesh.Children))
            {
                if (child.Name.StartsWith("bn_"))
                {
                    child.Destroy();
                }
                else
                {
                    DeleteBoneTree(child);
                }
            }
        }

        public GameObject AddMesh(string meshName, bool receiveShadow = true, bool castShadow = true)
        {
            if (meshName == null)
            {
                return null;
            }

            var meshObject = this.meshContainerObject.AddGameObjectFromFile(meshName);

            if (meshObject != null)
            {
                // A loaded object with no children is destroyed here instead of being bound.
                if (meshObject.ChildrenCount > 0)
                {
                    // Removing the file's own bones leaves the shared skeleton as the only bone
                    // set that the mesh components are bound to next.
                    DeleteBoneTree(meshObject);
                    // This rebinds every mesh component in the mesh container, not only this
                    // object's.
                    AttachMeshObjectToSkeleton(meshObject);

                    // The shadow flags are set only on components under this newly loaded object,
                    // so earlier meshes keep their own settings.
                    foreach (var meshComp in GetComponentsInTree<MeshComponent>(meshObject))
                    {
                        meshComp.CastShadow = castShadow;
                        meshComp.ReceiveShadow = receiveShadow;
                    }
                }
                else
                {
                    meshObject.Destroy();
                }
            }

            return meshObject;
        }

        [Verb("Clear Modular")]
        public void ClearModularMesh()
        {
            while (modularMeshContainerObject.ChildrenCount > 0)
            {
                modularMeshContainerObject.Children.First().Destroy();
            }
        }

        [Verb("Make Modular")]
        public void GenerateModularMeshWithShadows()
        {
            GenerateModularMesh(true, true);
        }

        /// <summary>
        /// Merges whatever mesh components are in the mesh container at call time, so it must run
        /// after the meshes are loaded. The result is shown only while ShowMerged is true and
        /// Visible is true. The skeleton passed in is null when no skeleton file is loaded.
        /// </summary>
        public void GenerateModularMesh(bool receiveShadow, bool castShadow)
        {
            ClearModularMesh();
            var meshComponents = new List<MeshComponent>();

            foreach (MeshComponent mesh in GetComponentsInTree<MeshComponent>(meshContainerObject))
            {
                meshComponents.Add(mesh);
            }

            GameObject modularObj = modularMeshContainerObject.AddGameObject(null, "ModularObject");
            ModularSkinnedMeshComponent modularMesh = ModularSkinnedMeshComponent.AddToGameObject(modularObj, meshComponents, skeletonObject);
            modularMesh.CastShadow = castShadow;
            modularMesh.ReceiveShadow = receiveShadow;
        }

        /// <summary>
        /// Returns the first descendant of the skeleton container whose name matches exactly, or
        /// null if none does.
        /// </summary>
        public GameObject GetSkeletonChildObject(string childObjectName)
        {
            foreach (GameObject child in skeletonContainerObject.GetAllChildren())
            {
                if (child.Name == childObjectName)
                {
                    return child;
                }
            }

            return null;
        }
        
        private List<string> templateNameListInternal = new List<string>();
        private AnimatorComponent animatorInternal = null;
        private string animatorGraphNameInternal;
        private bool created = false;
        private bool showMergedInternal = false;
        private bool visibleInternal = true;
        /// <summary>
        /// These three containers are assigned in OnCreate and stay null before it runs.
        /// </summary>
        public GameObject meshContainerObject;
        public GameObject modularMeshContainerObject;
        public GameObject skeletonContainerObject;
        private string skeletonNameInternal;
        private GameObject skeletonObject;

        protected override void OnCreate()
        {
            meshContainerObject = GameObject.AddGameObject(null, "AutoGenerated");
            meshContainerObject.CanSave = false;
            meshContainerObject.Locked = true;

            modularMeshContainerObject = GameObject.AddGameObject(null, "AutoGeneratedModular");
            modularMeshContainerObject.CanSave = false;
            modularMeshContainerObject.Locked = true;

            skeletonContainerObject = GameObject.AddGameObject(null, "AutoGeneratedSkeleton");
            skeletonContainerObject.CanSave = false;
            skeletonContainerObject.Locked = true;

            // The flag is set before the loads, so the setter called below also refreshes
            // visibility.
            created = true;
            // Meshes are loaded before the skeleton exists, so at first they bind to their own
            // Collada roots. RecreateSkeletonObject on the next line then rebinds them to the
            // skeleton.
            ReloadMeshesFromTemplateList();
            RecreateSkeletonObject();
            ShowMerged = false;
            RefreshObjectVisibility();
        }

        private void ReloadMeshesFromTemplateList()
        {
            // Clears the modular mesh as well, because a merged mesh built from the old meshes
            // would no longer match them.
            ClearMeshes();

            foreach (string meshName in templateNameListInternal)
            {
                // A null entry in the list is skipped because AddMesh returns null for it.
                AddMesh(meshName, true, true);
            }
        }

        private void RecreateAnimator()
        {
            if (skeletonObject == null)
            {
                return;
            }

            if (animatorInternal != null)
            {
                // The old animator is removed first, so this component keeps only one animator of
                // its own on the skeleton.
                skeletonObject.RemoveComponent(animatorInternal);
            }

            animatorInternal = skeletonObject.AddComponent<AnimatorComponent>();
            animatorInternal.DatabasePath = animatorGraphNameInternal;
        }
        
        private void RecreateSkeletonObject()
        {
            if (skeletonObject != null)
            {
                skeletonObject.Destroy();
                skeletonObject = null;
            }

            if (skeletonNameInternal != null)
            {
                // If the file fails to load, skeletonObject stays null and no animator is created.
                skeletonObject = skeletonContainerObject.AddGameObjectFromFile(skeletonNameInternal);

                if (skeletonObject != null)
                {
                    skeletonObject.CanSave = false;
                    skeletonObject.Locked = true;
                    RecreateAnimator();
                }
            }

            // Rebinds every loaded mesh, either to the new skeleton or, when no skeleton is
            // loaded, back to each mesh's own Collada root.
            foreach (GameObject meshObject in meshContainerObject.Children)
            {
                AttachMeshObjectToSkeleton(meshObject);
            }
        }

        private void AttachMeshObjectToSkeleton(GameObject meshObject)
        {
            if (meshObject == null)
            {
                return;
            }

            // Stays null when no skeleton is loaded, which selects the fallback branch below.
            GameObject skeletonRootObject = null;

            if (skeletonObject != null)
            {
                skeletonRootObject = skeletonObject.GetColladaRoot();
            }

            foreach (MeshComponent meshComp in GetComponentsInTree<MeshComponent>(meshContainerObject))
            {
                if (meshComp != null)
                {
                    if (skeletonRootObject != null)
                    {
                        meshComp.AttachSkeletonByUID(skeletonRootObject.Self);
                    }
                    else
                    {
                        // Without a skeleton, each mesh component binds to the Collada root of its
                        // own object.
                        meshComp.AttachSkeletonByUID(meshComp.GameObject.GetColladaRoot().Self);
                    }
                }
            }
        }

        private void RefreshObjectVisibility()
        {
            // Visible and merged enables only the modular container. Visible and unmerged enables
            // only the mesh container. Hidden disables both. The skeleton container is never
            // changed here.
            if (visibleInternal)
            {
                if (showMergedInternal)
                {
                    meshContainerObject.Enabled = false;
                    modularMeshContainerObject.Enabled = true;
                }
                else
                {
                    meshContainerObject.Enabled = true;
                    modularMeshContainerObject.Enabled = false;
                }
            }
            else
            {
                meshContainerObject.Enabled = false;
                modularMeshContainerObject.Enabled = false;
            }
        }

        /// <summary>
        /// Yields lazily, so the tree is walked only when the caller enumerates the result. It
        /// returns every component of type T found on the objects that GetAllChildren returns.
        /// </summary>
        private IEnumerable<T> GetComponentsInTree<T>(GameObject parentObject) where T : Component
        {
            foreach (var obj in parentObject.GetAllChildren())
            {
                foreach (var comp in obj.GetComponents<T>())
                {
                    yield return comp;
                }
            }
        }
    }
}
