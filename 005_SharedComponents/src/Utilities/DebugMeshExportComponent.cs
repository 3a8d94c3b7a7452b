/*
 * Writes text listings of scene content for debugging. Export opens a writer for each file name
 * that has been set. It then walks every GameObject under each FamilyComponent root found in all
 * scenes, through the recursive TraverseGameObjects, and closes the writers at the end. For each
 * object the model listing gets one line with the object's name and its mesh file names in
 * brackets. The material listing gets one line with the object's name and the file names of its
 * meshes' materials. A writer left null makes the traversal skip that listing.
 */
using System;
using Ixtarex.Engine;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using SharedComponents.Utilities;
using Ixtarex.Util;
using Ixtarex.Aspects;

namespace SharedComponents.Utilities
{
    [Component("DebugMeshExportComponent")]
    [KeepInHeadlessMode(false)]
    public class DebugMeshExportComponent : Component
    {
        /// <summary>
        /// A null name means the listing is not written; a set name is resolved to a path through
        /// GameAssetManager.
        /// </summary>
        private string exportModelFileName = null;
        private string exportMaterialFileName = null;
        /// <summary>
        /// When set, each object's hash code is appended to its name so that objects sharing a name
        /// can be told apart.
        /// </summary>
        private bool appendUniqueNumbers = false;

        public string ExportModelFileName { set { exportModelFileName = value; } }
        public string ExportMaterialFileName { set { exportMaterialFileName = value; } }
        public bool AppendUniqueNumberToNames { set { appendUniqueNumbers = value; } }

        [Verb("Export")]
        public void Export()
        {
            // traverse all GameObjects to export all mesh and materials
            // Note: very naive implementation, could be improved with a Stack or Queue

            GameLogger.Log(GameLogChannel.Gameplay, "Started Export");

            StreamWriter swModel = null;
            StreamWriter swMaterial = null;

            // FileMode.Create overwrites an existing file, so each export replaces the previous
            // listing.
            if (exportModelFileName != null)
                swModel = new StreamWriter(new FileStream(GameAssetManager.Instance.GetAssetPath(exportModelFileName), FileMode.Create));

            if (exportMaterialFileName != null)
                swMaterial = new StreamWriter(new FileStream(GameAssetManager.Instance.GetAssetPath(exportMaterialFileName), FileMode.Create));

            foreach (var rootGameObject in GetComponentsInAllScenes<FamilyComponent>(false))
            {
                TraverseGameObjects(rootGameObject.GameObject, swModel, swMaterial);
            }
            
            if (swModel != null)
                swModel.Close();

            if (swMaterial != null)
                swMaterial.Close();

            GameLogger.Log(GameLogChannel.Gameplay, "Finished Export");
        }

        private void TraverseGameObjects(GameObject gameObject, StreamWriter swModel, StreamWriter swMaterial)
        {
            string aux;
            string objName = gameObject.Name;

            // For example, an object named Tree with hash code 1234 is written as Tree1234, with
            // no separator.
            if (appendUniqueNumbers)
                objName += gameObject.GetHashCode().ToString();

            if (swModel != null)
            {
                aux = objName + "[";
                foreach (var mc in gameObject.GetComponents<MeshComponent>())
                    aux += mc.Filename + "; ";

                // With meshes a.m and b.m the text is "Tree[a.m; b.m; " and the last two
                // characters are cut. With no meshes it stays "Tree[" and nothing is removed, so
                // the line becomes "Tree[]".
                if (aux.Length > 0 && aux.EndsWith(" "))
                    aux = aux.Remove(aux.Length - 2); // remove trailing space and ';'

                aux += "]";
                swModel.WriteLine(aux);
            }

            if (swMaterial != null)
            {
                aux = objName + "[";

                foreach (var mc in gameObject.GetComponents<MeshComponent>())
                {
                    object meshResource = mc.GetMeshResource();

                    if (meshResource == null) // it happens on Server mode
                        continue;

                    // The material count, each material and each file name are all reached by
                    // method name through reflection, and the count is fetched again on every pass
                    // of the loop. A resource type without a method of that name makes the call
                    // throw.
                    List<object> aux2 = new List<object>();
                    // HACK: 'GetMaterialCount' too implies the mesh is in loaded state, but if we reach this point it is a proof that it is
                    for (int i = 0; i < (int)meshResource.GetType().GetMethod("GetMaterialCount").Invoke(meshResource, null); ++i)
                        aux2.Add(meshResource.GetType().GetMethod("GetMaterial").Invoke(meshResource, new object[] { i }));

                    for (int i=0;i != aux2.Count; ++i)
                    {
                        object mat = aux2[i];
                        aux += mat.GetType().GetMethod("GetFilename").Invoke(mat, null) + "; ";
                    }
                }

                if (aux.Length > 0 && aux.EndsWith(" "))
                    aux = aux.Remove(aux.Length - 2); // remove trailing space and ';'

                aux += "]";
                swMaterial.WriteLine(aux);
            }

            // Children are visited depth first after the object's own lines are written, so a
            // parent's line always comes before its descendants' lines.
            if (gameObject != null)
                foreach (var childGO in gameObject.GetChildren())
                    TraverseGameObjects(childGO, swModel, swMaterial);
        }
    }
} // namespace SharedComponents.Utilities
