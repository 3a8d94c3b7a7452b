/*
 * Defines an abstract base for material types, each of which implements SetupMaterial on a
 * MaterialComponent with a MaterialDataOverrideComponent. It also defines plain data classes that
 * describe effects. An EffectData holds a name, a list of TechniqueData (a name, macros and misc
 * lines) and a list of TechniqueModifier (a name and one macro).
 * RefMaterialComponent.GetEffectDataAndOutputFilename hands out a list of EffectData.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Engine;
using SharedComponents.Utilities;

namespace SharedComponents.Utilities
{
    public abstract class RefMaterialType
    {
        /// <summary>
        /// Abstract, so every concrete material type must provide its own setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract void SetupMaterial(MaterialComponent materialComponent, MaterialDataOverrideComponent dataOverrideComponent);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected RefMaterialType()
        {
        }

        public class TechniqueData
        {
            public string name;
            public List<string> miscLines;
            public List<string> macros;

            /// <summary>
            /// The parameters come in the order name, macros, misc lines, while the fields are
            /// declared as name, misc lines, macros. Keep the two list arguments in the right
            /// order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TechniqueData(string techniqueName, List<string> techniqueMacros, List<string> techniqueMiscLines)
            {
            }
        }

        public class TechniqueModifier
        {
            public string name;
            public string macro;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public TechniqueModifier(string modifierName, string modifierMacro)
            {
            }
        }

        public class EffectData
        {
            public string name;
            public List<TechniqueData> techniqueList;
            public List<TechniqueModifier> techniqueModifierList;

            /// <summary>
            /// Takes the technique list first and the modifier list second, matching the order of
            /// the fields.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EffectData(string effectName,
                              List<TechniqueData> techDataList,
                              List<TechniqueModifier> techModifierList)
            {
            }
        }
    }
}
