// Stand-in: the engine's modular skinned mesh, which merges several meshes into one that follows a
// skeleton. It joins the meshes' geometry and keeps the skeleton; it draws nothing.
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    public class ModularSkinnedMeshComponent : MeshComponent
    {
        public List<MeshComponent> Sources { get; private set; }

        public GameObject Skeleton { get; private set; }

        public static ModularSkinnedMeshComponent AddToGameObject(GameObject gameObject, IEnumerable<MeshComponent> meshes, GameObject skeleton)
        {
            var modular = gameObject.AddComponent<ModularSkinnedMeshComponent>();
            modular.Sources = meshes.ToList();
            modular.Skeleton = skeleton;
            var merged = new Mesh();
            foreach (var mesh in modular.Sources.Select(m => m.Mesh).Where(m => m != null))
            {
                merged.Indices = merged.Indices.Concat(mesh.Indices.Select(i => i + merged.VertexCount)).ToArray();
                merged.Vertices = merged.Vertices.Concat(mesh.Vertices).ToArray();
                merged.Normals = merged.Normals.Concat(mesh.Normals).ToArray();
            }
            modular.Mesh = merged;
            return modular;
        }
    }
}
