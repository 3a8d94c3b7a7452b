/*
 * Marks a zipline start point and registers it by StartPointID in the level's ZipLineManager.
 * OnCreate fetches that manager from the world's level components, adding one if absent, and then
 * registers; SetupPoint and OnDestroy act only in the editor, asking the manager to rebuild its
 * start point list.
 */
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Templates;
using System.Linq;

namespace Game.Components.Sim.ZipLines
{
    [Component("ZipLines/ZiplineStartPoint")]
    public class ZiplineStartPoint : Component
    {
        ZipLineManager manager = null;

        public ZiplinePath ParentPath { get; set; }
        public bool TravelDirection { get; set; }
        public float StartTimeOffset { get; set; } = 0;
        public short StartPointID { get; set; } = short.MinValue;

        public void SetupPoint()
        {
            if(MainLoop.IsEditor)
            {
                manager?.UpdateStartPointList();
                if (ParentPath == null)
                {
                    // FirstOrDefault takes the component of the first parent only, so ParentPath
                    // stays null if that parent has no ZiplinePath.
                    ParentPath = GameObject.Parents.Select(x => x.GetComponent<ZiplinePath>()).FirstOrDefault();
                    this.SetPropertyOverriden(nameof(ParentPath), true);
                }
            }
        }

        public void RegisterStartPoint()
        {
            if (manager != null)
            {
                ZiplineStartPoint value;

                // Only a set ID missing from the dictionary is added. If the ID maps to another
                // point, or is still short.MinValue and absent (value is then null), the manager
                // rebuilds its list instead; a point already stored under its ID does nothing.
                if(!manager.DictionaryStartChunks.TryGetValue(StartPointID, out value) && StartPointID != short.MinValue)
                {
                    manager.DictionaryStartChunks.Add(this.StartPointID, this);
                }
                else if(value != this)
                {
                    manager.UpdateStartPointList();
                }
            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            GameObject levelComponents = World.LevelComponents;

            if (levelComponents != null)
            {
                manager = levelComponents.GetComponent<ZipLineManager>() ?? levelComponents.AddComponent<ZipLineManager>();
                RegisterStartPoint();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (MainLoop.IsEditor)
            {
                // Skips the rebuild when the world or its level components are already gone.
                if (World == null || World.LevelComponents == null)
                    return;

                manager?.UpdateStartPointList();
            }
        }
    }
}
