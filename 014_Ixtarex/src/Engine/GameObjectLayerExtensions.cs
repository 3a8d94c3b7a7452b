/*
 * Yields the enabled components of enabled objects under a root, filtered by whether each object's
 * template layer equals a given name. Both methods walk the tree with the same enabled-only
 * predicate and differ only in keeping equal or unequal layers; results are produced lazily as the
 * caller enumerates.
 */
using System.Collections.Generic;
using Ixtarex.Templates;

namespace Ixtarex.Engine
{
    public static class GameObjectLayerExtensions
    {
        public static IEnumerable<Component> AllActiveComponentsInLayer(this GameObject go, string _layerName)
        {
            foreach (var obj in go.EnumerateRecursively(o => o.Enabled))
                if (obj.Enabled && (string.IsNullOrEmpty(obj.GetTemplateLayer()) ? null : obj.GetTemplateLayer()) == _layerName)
                        foreach (var component in obj.Components)
                            if (component.Enabled)
                                yield return component;
                                                    
        }       
        
        public static IEnumerable<Component> AllActiveComponentsNotInLayer(this GameObject go, string _layerName)
        {
            foreach (var obj in go.EnumerateRecursively(o => o.Enabled))
                if (obj.Enabled && (string.IsNullOrEmpty(obj.GetTemplateLayer()) ? null : obj.GetTemplateLayer()) != _layerName)
                        foreach (var component in obj.Components)
                            if (component.Enabled)
                                yield return component;
                                                    
        }       
    }

}
