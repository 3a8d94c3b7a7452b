/*
 * Writes the meshes under this component's game object as Wavefront OBJ text when the Export verb
 * runs, and can also write their materials as MTL text. Export walks the mesh components that
 * GetComponentsInTree yields and skips any whose object or an ancestor is disabled. For each
 * remaining mesh it appends the output of MeshToFileData, passing along a running vertex offset
 * and a material dictionary keyed by name. After all meshes, the model text is written, then
 * MaterialsToFileData turns the collected materials into diffuse entries, using
 * ColorCodeStringToColor when a texture name ends in a color code tag.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using System;
using System.Collections.Generic;
using System.Text;
using Ixtarex.Aspects;

namespace SharedComponents.Utilities
{
    using Component = Ixtarex.Engine.Component;

    /// <summary>
    /// Exports all meshes (in the parent's child hierarchy) to an OBJ format.
    /// </summary>
    [KeepInHeadlessMode(false)]
    [Component("DebugMeshExportComponent", false)]
    public class DebugMeshExportComponent : Component
    {
        /// <summary>
        /// A color-coded texture name ends in the 11-character tag followed by 8 hex digits, so
        /// exactly its last 19 characters are examined.
        /// </summary>
        private const int VALID_TEXTURE_SIZE_FOR_COLOR_CODE = 19;
        private const string VALID_COLOR_CODE_TAG = "TEXTURE2D:#";
        /// <summary>
        /// Equals the length of VALID_COLOR_CODE_TAG, so taking the substring from this position
        /// leaves only the 8 hex digits.
        /// </summary>
        private const int VALID_COLOR_TAG_SIZE = 11;

        /// <summary>
        /// The full path of the model file into which the meshes will be exported.
        /// </summary>
        public string ExportModelFileName { get; set; }

        /// <summary>
        /// OPTIONAL - the full path of the materials file into which consolidated materials will be exported.
        /// If not specified, materials will not be exported.
        /// </summary>
        public string ExportMaterialFileName { get; set; }

        /// <summary>
        /// If true, a unique number will be appended to the names of the meshes.
        /// Necessary if the original mesh names are not unique.
        /// </summary>
        public bool AppendUniqueNumberToNames { get; set; } = false;

        /// <summary>
        /// The whole OBJ text is built in memory first. Each file is written only when its name is
        /// non-blank, and materials are collected even when the model file name is blank.
        /// </summary>
        [Verb("Export")]
        public void Export()
        {
            StringBuilder exportString = new StringBuilder(string.Empty);

            // The mtllib reference is emitted before any object so that the later usemtl lines can
            // resolve against that library.
            if (!string.IsNullOrWhiteSpace(ExportMaterialFileName))
            {
                exportString.AppendFormat("\nmtllib {0}", ExportMaterialFileName);
            }

            // uniqueNumber counts only the meshes actually exported. vertOffset is the number of
            // vertices already written, which is needed because OBJ face indices are global across
            // the whole file.
            uint uniqueNumber = 0, vertOffset = 0;
            Dictionary<string, Material> materialDictionary = new Dictionary<string, Material>();

            foreach (MeshComponent curComp in GetComponentsInTree<MeshComponent>(GameObject))
            {
                GameObject curObject = curComp.GameObject;
                
                bool isVisible = true;

                // Walks up to the root, so a disabled ancestor at any level hides the mesh, not
                // just a disabled own object.
                while (curObject != null)
                {
                    if (!curObject.Enabled)
                    {
                        isVisible = false;
                        break;
                    }
                    curObject = curObject.Parent;
                }
                
                if (!isVisible)
                    continue;

                string objectName;
                if (AppendUniqueNumberToNames)
                {
                    // For example, two objects both named Wheel become "#0_Wheel" and "#1_Wheel".
                    objectName = string.Format("#{0}_{1}", uniqueNumber, curComp.GameObject.Name);
                    uniqueNumber++;
                }
                else
                {
                    objectName = string.Format("{0}", curComp.GameObject.Name);
                }
                // vertOffset is passed by ref so the next mesh continues the vertex numbering
                // where this one ended.
                exportString.Append(MeshToFileData(curComp, ref vertOffset, objectName, ref materialDictionary));
            }

            if (!string.IsNullOrWhiteSpace(ExportModelFileName))
            {
                using (AssetStream modelFileStream = AssetStream.OpenWrite(ExportModelFileName, false))
                {
                    modelFileStream.Write(exportString.ToString());
                }
            }

            if (!string.IsNullOrWhiteSpace(ExportMaterialFileName))
            {
                using (AssetStream materialFileStream = AssetStream.OpenWrite(ExportMaterialFileName, false))
                {
                    materialFileStream.Write(MaterialsToFileData(materialDictionary));
                }
            }
        }

        string MaterialsToFileData(Dictionary<string, Material> materialDictionary)
        {
            StringBuilder exportString = new StringBuilder(string.Empty);

            // Emits one newmtl block per distinct name, using the material that was recorded first
            // under that name.
            foreach (KeyValuePair<string, Material> curMat in materialDictionary)
            {
                string curMatName = curMat.Key;
                Material curMatValue = curMat.Value;
                exportString.AppendFormat("\nnewmtl {0}", curMatName);

                Color diffuseColor = Color.White;
                bool colorCodeFound = false;

                IMaterialParameter diffuseParam = curMatValue.GetParameter("Diffuse");
                if (diffuseParam.IsValid)
                {
                    Texture diffuseTexture = diffuseParam.GetTexture();
                    if (diffuseTexture != null)
                    {
                        // For example, a texture named "woodTEXTURE2D:#FF804000" has last 19
                        // characters "TEXTURE2D:#FF804000". The tag check is case-insensitive, and
                        // names shorter than 19 characters never count as color codes.
                        if (diffuseTexture.Name.Length >= VALID_TEXTURE_SIZE_FOR_COLOR_CODE)
                        {
                            string lastTextureString = diffuseTexture.Name.Substring(diffuseTexture.Name.Length - VALID_TEXTURE_SIZE_FOR_COLOR_CODE);
                            if (lastTextureString.ToUpper().StartsWith(VALID_COLOR_CODE_TAG))
                            {
                                string colorCode = lastTextureString.Substring(VALID_COLOR_TAG_SIZE);
                                diffuseColor = ColorCodeStringToColor(colorCode);
                                colorCodeFound = true;
                            }
                        }

                        // A plain texture is referenced through map_Kd, while Kd stays white. A
                        // color-coded texture writes no map and instead sets Kd from the code.
                        if (!colorCodeFound)
                        {
                            exportString.AppendFormat("\nmap_Kd {0}", diffuseTexture.Name);
                        }
                    }
                }

                // Without a valid Diffuse parameter or texture, Kd is written as white, rounded to
                // three decimals by the N3 format.
                exportString.AppendFormat("\nKd {0:N3} {1:N3} {2:N3}", diffuseColor.R, diffuseColor.G, diffuseColor.B);
            }

            return exportString.ToString();
        }

        /// <summary>
        /// Each part gets its own material line, vertex block and face block. vertOffset grows by
        /// the part's vertex count, and each named material is recorded in materialDictionary.
        /// </summary>
        string MeshToFileData(MeshComponent meshComp, ref uint vertOffset, string objectName, ref Dictionary<string, Material> materialDictionary)
        {
            StringBuilder exportString = new StringBuilder(string.Empty);
            exportString.AppendFormat("\no {0}", objectName);

            int partCount = meshComp.GetPartCount();

            for (int partIndex = 0; partIndex < partCount; partIndex++)
            {
                MeshPart meshPart = meshComp.GetPart(partIndex);

                Vector3[] vertexPositions = meshPart.GetVertices<Vector3>(VertexAttributes.Position);
                Vector3[] vertexNormals = meshPart.GetVertices<Vector3>(VertexAttributes.Normal);
                Vector2[] uvPositions = meshPart.GetVertices<Vector2>(VertexAttributes.UV0);


                uint numVertices = (uint)vertexPositions.Length;

                // Retrieve the index buffer
                ushort[] indicesArray = meshPart.GetIndices<UInt16>(MeshIndexOptions.Line);
                // The skip checks below run before vertOffset is increased, so a skipped part
                // writes no vertices and shifts no later indices.
                uint numIndices = (uint)indicesArray.Length;

                // indexCount counts the vertices when indices are off
                if (numIndices != meshPart.IndexCount) continue;

                // There should be the same amount of positions and UVs
                if (uvPositions.Length != numVertices || vertexNormals.Length != numVertices) continue;

                // Transform to world matrix
                meshComp.GameObject.ObjectToWorld(vertexPositions);
                // Normals are only rotated into world space, while positions get the full
                // object-to-world transform.
                meshComp.GameObject.RotateObjectToWorld(vertexNormals);

                exportString.Append("\n");

                if (meshPart.Material != null && !string.IsNullOrWhiteSpace(meshPart.Material.Name))
                {
                    exportString.AppendFormat("\nusemtl {0}", meshPart.Material.Name);

                    if (materialDictionary != null)
                    {
                        // When several materials share a name, the first one stays and the later
                        // ones are ignored.
                        if (!materialDictionary.ContainsKey(meshPart.Material.Name))
                        {
                            materialDictionary.Add(meshPart.Material.Name, meshPart.Material);
                        }
                    }
                }
                else
                {
                    // _default is never added to materialDictionary, so no newmtl entry is written
                    // for it.
                    exportString.AppendFormat("\nusemtl _default");
                }


                exportString.Append("\n");

                // Write vertices down
                for (uint i = 0; i < numVertices; i++)
                {
                    // Get the vertex
                    Vector3 vertex = vertexPositions[i];
                    Vector3 normal = vertexNormals[i];
                    Vector2 uvPos = uvPositions[i];
                    // Flips the vertical texture coordinate; for example, 0.25 becomes 0.75.
                    uvPos.Y = 1.0f - uvPos.Y;

                    // Every vertex writes one vn, one vt and one v line, so the k-th normal, UV
                    // and position share index k. That is why each face can reuse one number for
                    // all three.
                    exportString.AppendFormat("\nvn {0:N3} {1:N3} {2:N3}", normal.X, normal.Y, normal.Z);
                    exportString.AppendFormat("\nvt {0:N3} {1:N3}", uvPos.X, uvPos.Y);
                    exportString.AppendFormat("\nv {0:N3} {1:N3} {2:N3}", vertex.X, vertex.Y, vertex.Z);
                }

                exportString.Append("\n");

                // Write indices down
                for (uint i = 0; i + 2 < numIndices; i += 3)
                {
                    // In OBJ valid vertex indices start from 1
                    uint index1 = indicesArray[i] + vertOffset + 1;
                    // For example, if an earlier part wrote 4 vertices, local index 0 becomes 0 +
                    // 4 + 1 = 5. The loop condition drops trailing indices that do not complete a
                    // triangle.
                    uint index2 = indicesArray[i + 1] + vertOffset + 1;
                    uint index3 = indicesArray[i + 2] + vertOffset + 1;

                    exportString.AppendFormat("\nf {0}/{0}/{0} {1}/{1}/{1} {2}/{2}/{2}", index1, index2, index3);
                }

                exportString.Append("\n");

                // To handle multiple meshes
                vertOffset += numVertices;
            }

            return exportString.ToString();
        }

        Color ColorCodeStringToColor(string colorCode)
        {
            Color color = Color.Black;

            if (!string.IsNullOrWhiteSpace(colorCode))
            {
                // Any length other than 8 leaves the color black. Alpha is decoded but
                // MaterialsToFileData writes only R, G and B.
                if (colorCode.Length == 8)
                {
                    // Parsed as AARRGGBB; for example, "FF804000" gives A=1, R=128/255≈0.502,
                    // G=64/255≈0.251 and B=0. A non-hex character makes Convert.ToUInt32 throw,
                    // and the exception leaves Export.
                    uint colorCodeValue = Convert.ToUInt32(colorCode, 16);
                    color.A = ((float)((colorCodeValue >> 0x18) & 0xff)) / 255.0f;
                    color.R = ((float)((colorCodeValue >> 0x10) & 0xff)) / 255.0f;
                    color.G = ((float)((colorCodeValue >> 8) & 0xff)) / 255.0f;
                    color.B = ((float)((colorCodeValue >> 0) & 0xff)) / 255.0f;
                }
            }

            return color;
        }

        private IEnumerable<T> GetComponentsInTree<T>(GameObject parentObject) where T : Component
        {
            // Yields lazily, returning each child's matching components in order before moving on
            // to the next child.
            foreach (GameObject curObj in parentObject.GetAllChildren(false))
            {
                foreach (T curComp in curObj.GetComponents<T>())
                {
                    yield return curComp;
                }
            }
        }
    }
}
