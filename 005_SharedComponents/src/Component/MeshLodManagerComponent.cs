/*
 * The LOD system chooses which of two sets of child meshes to show, based on how far a camera is
 * from this object. MeshLodManagerComponent only carries an optional camera. On activation, each
 * MeshLodComponent collects the MeshComponents of descendants whose names contain its own name
 * plus "_LOD0" or "_LOD1". After every update it shows one set and hides the other. The camera it
 * uses is the manager's OverrideCamera, read from global fast var slot 0, or else
 * Root.Instance.MainCamera. Both lists stay null until GenerateMeshLists runs, so OnActivate and
 * OnEditorUpdate build them before any visibility pass.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Engine.Math;

namespace SharedComponents.Component
{
	[Ixtarex.Engine.ComponentAttribute("MeshLodManager", false)]
	[Ixtarex.Engine.KeepInHeadlessModeAttribute(false)]
	public class MeshLodManagerComponent : Ixtarex.Engine.Component, Ixtarex.Aspects.IFastAccess
    {
        // this is a custom camera use by meshLOD system
        public CameraComponent OverrideCamera;

        #region GameObjectMessages

        protected override void OnCreate()
        {
        }

        protected override void OnDestroy()
        {
        }

        #endregion

        #region FastAccess

        /// <summary>
        /// Maps (name, level, token) keys to switch cases; it is declared with no entries.
        /// </summary>
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
        };

        /// <summary>
        /// The switch has only a default case, which throws an exception carrying the level.
        /// </summary>
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value)
        {
            switch (__FastAccessMap[new FastTokenKey("", level, token)])
            {
                default: throw new System.Exception("FASTACCESS - " + level);
            }
        }

        #endregion
    }

	[Ixtarex.Engine.ComponentAttribute("MeshLodComponent", false)]
	[Ixtarex.Engine.KeepInHeadlessModeAttribute(false)]
	public class MeshLodComponent : Ixtarex.Engine.Component, Ixtarex.Aspects.IFastAccess
	{
        /// <summary>
        /// Write-only threshold, compared with a strict less-than against the camera distance in
        /// SetLodMeshVisibility.
        /// </summary>
        public float LodDistance
        {
            set
            {
                _lodDistance = value;
            }
        }

        private List<MeshComponent> MeshListLod0
        {
            set
            {
                _meshListLod0 = value;
            }
        }

        private List<MeshComponent> MeshListLod1 
        {
            set
            {
                _meshListLod1 = value;
            }
        }

        /// <summary>
        /// With the default of 2.0, a camera 1.9 units away shows LOD0, and one exactly 2.0 away
        /// shows LOD1.
        /// </summary>
        private float _lodDistance = 2.0f;
        private List<MeshComponent> _meshListLod0;
        private List<MeshComponent> _meshListLod1;

        #region GameObjectMessages

        public override void OnActivate()
        { 
            base.OnActivate();
            // The lists are rebuilt from the current children each time the component activates.
            GenerateMeshLists();
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
        }

        public override void OnPostUpdate()
        {
            // Looks up the manager twice; a non-null OverrideCamera wins, otherwise the scene's
            // main camera is used.
            SetLodMeshVisibility(MachineContext.Machine.GlobalContext.GetGlobalFastVarValue<MeshLodManagerComponent>(null, 0).OverrideCamera != null ?  MachineContext.Machine.GlobalContext.GetGlobalFastVarValue<MeshLodManagerComponent>(null, 0).OverrideCamera : Root.Instance.MainCamera);
        }

        public override void OnEditorUpdate() 
        { 
            base.OnEditorUpdate();
            // Rebuilding every editor update makes renamed or newly added children take effect
            // without reactivation.
            GenerateMeshLists();
            SetLodMeshVisibility(Ixtarex.Engine.SceneManagement.Scene.EditorCamera);
        }

        private void SetLodMeshVisibility(CameraComponent camera)
        {
            // A null camera logs a warning and leaves every mesh's visibility as it was.
            if (camera == null)
            {
                Debug.LogWarning("MeshLodComponent: Couldn't set mesh visibility due to no main camera existing.");
                return;
            }

            // Example: camera at (0,0,0) and object at (0,0,3) gives distance 3, which is not
            // below 2, so the else branch hides LOD0 and shows LOD1.
            if (Vector3.Distance(camera.gameObject.Transform.Position, this.gameObject.Transform.Position) < _lodDistance)
            {
                for (int i = 0; i < _meshListLod0.Count; i++)
                {
                    _meshListLod0[i].IsVisible = true;
                }

                // LOD1 is toggled in its own loop, so every LOD1 mesh is changed whatever LOD0's count.
                for (int i = 0; i < _meshListLod1.Count; i++)
                {
                    _meshListLod1[i].IsVisible = false;
                }
            }
            else
            {
                for (int i = 0; i < _meshListLod0.Count; i++)
                {
                    _meshListLod0[i].IsVisible = false;
                }

                for (int i = 0; i < _meshListLod1.Count; i++)
                {
                    _meshListLod1[i].IsVisible = true;
                }
            }
        }

		private void GenerateMeshLists()
		{
            // Fresh lists on every call drop entries from the previous build instead of
            // duplicating them.
            _meshListLod0 = new List<MeshComponent>();
            _meshListLod1 = new List<MeshComponent>();
            // Matching is by substring, and LOD0 is tested first. For an object named "Tree", a
            // child "Tree_LOD0_a" goes to LOD0, and so would "BigTree_LOD0". A child matching
            // neither contributes nothing.
            foreach (GameObject obj in gameObject.Children(true))
            {
                foreach(MeshComponent meshComponent in obj.GetComponents<MeshComponent>())
                {
                    if (obj.Name.Contains(gameObject.Name + "_LOD0"))
                    {
                        _meshListLod0.Add(meshComponent);
                    }
                    else if (obj.Name.Contains(gameObject.Name + "_LOD1"))
                    {
                        _meshListLod1.Add(meshComponent);
                    }
                }
            }
        }

        #endregion

        #region FastAccess

        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
        };

        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value)
        {
            switch (__FastAccessMap[new FastTokenKey("", level, token)])
            {
                default: throw new System.Exception("FASTACCESS - " + level);
            }
        }

		#endregion
	}
}
