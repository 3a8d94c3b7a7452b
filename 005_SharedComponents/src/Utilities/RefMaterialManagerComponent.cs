/*
 * Builds reference material templates at creation time. OnCreate creates one parent GameObject.
 * For each configured template name it adds a child GameObject with a RefMaterialComponent, set up
 * with the template's file name and a material asset ID. RefreshMaterialList then indexes those
 * components by GameObject name. OnDestroy destroys the parent object. The template list must
 * therefore be set before OnCreate runs, and the lookup is only filled after RefreshMaterialList
 * is called.
 */
using Ixtarex.Engine;
using System;
using Ixtarex.Util;
using System.Collections.Generic;
using Ixtarex.Aspects;

namespace SharedComponents.Utilities
{
    [Component("RefMaterialManager")]
    [KeepInHeadlessMode(false)]
    public partial class RefMaterialManagerComponent : Component
    {
        /// <summary>
        /// Keyed by GameObject name, which is the template name given at creation.
        /// </summary>
        Dictionary<string, RefMaterialComponent> refMaterialDictionary = new Dictionary<string, RefMaterialComponent>();

        GameObject materialTemplatesParentObject;
        List<string> refMaterialTemplateListInternal = new List<string>();

        /// <summary>
        /// Setting this replaces the whole list; OnCreate reads it once.
        /// </summary>
        [FileName("All", "*.tx")]
        public List<string> RefMaterialTemplateList { set { refMaterialTemplateListInternal = value; } }

        [Verb]
        public void RefreshMaterialList()
        {
            GameLogger.LogDebug(Ixtarex.Logging.LogChannel.AI, "[RefMaterialManagerComponent]", "RefreshMaterialList");
            // The map is rebuilt from scratch on each call. Two templates with the same name make
            // Add throw.
            refMaterialDictionary = new Dictionary<string, RefMaterialComponent>();
            foreach(RefMaterialComponent material in GetComponentsOfTypeInChildren<RefMaterialComponent>(materialTemplatesParentObject))
            {
                GameLogger.LogDebug(Ixtarex.Logging.LogChannel.AI, "[RefMaterialManagerComponent]", ", Material " + material.GameObject.Name + " registered");
                refMaterialDictionary.Add(material.GameObject.Name, material);
            }
                
        }

        protected override void OnCreate()
        {
            // Once the parent exists, later calls return at once, so templates are never built
            // twice.
            if (materialTemplatesParentObject != null)
            {
                return;
            }
            GameLogger.LogDebug(Ixtarex.Logging.LogChannel.Congo, "[RefMaterialManager]", ".OnCreate");

            GameObject refmaterialtemplatesGO = new GameObject(RefMaterialUtils.s_refMaterialTemplatesSceneObjectName);
            materialTemplatesParentObject = refmaterialtemplatesGO;

            var windMaterials = new Ixtarex.Engine.Script("SharedWindMaterial.WindMaterialProxyScripting");
            
            for (int i = 0; i < refMaterialTemplateListInternal.Count; ++i)
            {
                
                // create template GameObject and attach the RefMaterialComponent to it
                GameObject refMaterialGameObject = new GameObject(refMaterialTemplateListInternal[i]);
                
                // Get mat cache ID from wind mat proxy.
                var materialAssetID = "";
               
                try
                {
                    // Only the first value returned by the script call is used. Any exception is
                    // swallowed and leaves the ID empty.
                    materialAssetID = windMaterials.Call(GeneratedAssetIds.WindMaterial.Instance_GetMaterialAssetID, RefMaterialUtils.GetMaterialTemplateFileName(refMaterialTemplateListInternal[i]))[0];
                }
                catch (Exception)
                { 
                }
                
                // An ID that is empty because the call failed or returned it falls back to the
                // default material.
                if(materialAssetID == "")
                {
                    materialAssetID = GeneratedAssetIds.Core.Strings.Materials.BrickGrid; // Use default.
                }
                GameLogger.LogDebug(Ixtarex.Logging.LogChannel.AI, "[RefMaterialManagerComponent]", ".OnCreate MyMat: " + materialAssetID);

                var material = refMaterialGameObject.AddComponent<RefMaterialComponent>();
                
                // setup RefMaterialComponent
                material.Setup(RefMaterialUtils.GetMaterialTemplateFileName(refMaterialTemplateListInternal[i]), materialAssetID);
                
                // add template GameObject to the hierarchy
                refmaterialtemplatesGO.AddChild(refMaterialGameObject, false);
                
            }

            GameLogger.LogDebug(Ixtarex.Logging.LogChannel.Congo, "[RefMaterialManager]","exit.OnCreate" );

            
        }

        /// <summary>
        /// Destroys the parent created in OnCreate. If OnCreate never ran, the parent is null and
        /// nothing happens.
        /// </summary>
        protected override void OnDestroy()
        {
            // at the end, destroy the parenting material GameObject
            if (materialTemplatesParentObject != null)
                materialTemplatesParentObject.Destroy();
        }
    }
} // namespace SharedComponents.Utilities
