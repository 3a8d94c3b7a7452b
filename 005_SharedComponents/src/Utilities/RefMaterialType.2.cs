/*
 * Abstract base for a kind of reference material. RefMaterialComponent.ApplyTheConfiguration calls
 * SetupMaterial, passing a MaterialDataOverrideComponent that may be null. The nested classes
 * describe an effect as a named list of techniques, each carrying macros and miscellaneous lines,
 * plus named modifiers that each carry one macro.
 */
using System.Collections.Generic;
using Ixtarex.Engine;


namespace SharedComponents.Utilities
{
	public abstract class RefMaterialType
	{

        //-------------------------------------------------------------------------------------------------------------
        public class TechniqueData
        {
            public string name;
            public List<string> miscLines;
            public List<string> macros;

            /// <summary>
            /// The lists are stored by reference, not copied, so later changes the caller makes to
            /// them show through.
            /// </summary>
            public TechniqueData(string techniqueName, List<string> techniqueMacros, 
                List<string> techniqueMiscLines)
            {
                name = techniqueName;
                macros = techniqueMacros;
                miscLines = techniqueMiscLines;
            }
        }

        //-------------------------------------------------------------------------------------------------------------
        public class TechniqueModifier
        {
            public string name;
            public string macro;


            public TechniqueModifier(string modifierName, string modifierMacro)
            {
                name = modifierName;
                macro = modifierMacro;
            }
        }

        //-------------------------------------------------------------------------------------------------------------
        public class EffectData
        {
            public string name;
            public List<TechniqueData> techniqueList;
            public List<TechniqueModifier> techniqueModifierList;

            /// <summary>
            /// The given lists are kept by reference here as well.
            /// </summary>
            public EffectData(string effectName, List<TechniqueData> techDataList, 
                List<TechniqueModifier> techModifierList)
            {
                name = effectName;
                techniqueList = techDataList;
                techniqueModifierList = techModifierList;
            }
        }


        //-------------------------------------------------------------------------------------------------------------
        public abstract void SetupMaterial(MaterialComponent materialComponent, MaterialDataOverrideComponent dataOverrideComponent);
    }

}
