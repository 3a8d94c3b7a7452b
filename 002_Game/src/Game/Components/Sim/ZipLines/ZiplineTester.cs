/*
 * Draws a cyan circle at a sampled zipline position on each editor update, for checking path
 * sampling by eye. POINT_ON_PATH samples TargetPath at Time with Offset and Direction,
 * POINT_ON_NETWORK asks Manager for the position at Time starting from StartChunk, and NONE draws
 * nothing.
 */
using Ixtarex.Engine;
using Ixtarex.Aspects;


namespace Game.Components.Sim.ZipLines
{
    [Component("ZipLines/ZiplineTester", true)]
    public class ZiplineTester : Component
    {
        public enum TestingOptions
        {
            NONE,
            POINT_ON_PATH,
            POINT_ON_NETWORK
        }

        public ZiplinePath TargetPath { get; set; }
        public ZipLineManager Manager { get; set; }

        public TestingOptions Test { get; set; }
        public float Time { get; set; }
        public float Offset { get; set; }
        public bool Direction { get; set; }
        public ZiplineStartPoint StartChunk { get; set; }

        public override void OnEditorUpdate()
        {
            base.OnEditorUpdate();

            // TargetPath is required even for POINT_ON_NETWORK, which does not use it, so nothing
            // is drawn without one.
            if (TargetPath == null)
                return;

            switch (Test)
            {
                case TestingOptions.POINT_ON_PATH:
                    Vector3 result = Vector3.Zero;
                    Vector3 direction = Vector3.Zero;

                    // The direction output is not used; only the sampled position is drawn.
                    TargetPath.GetPositionOnPath(Time, Offset, Direction, out result, out direction);
                    DrawDebug.DrawCircle(result, 0.3f, Color.Cyan, secondsDuration: 0);
                    break;
                case TestingOptions.POINT_ON_NETWORK:
                    {
                        // Without a Manager the network test draws nothing.
                        if(Manager == null)
                        {
                            return;
                        }
                        Vector3 position = Vector3.Zero;
                        Vector3 velocity = Vector3.Zero;
                        // The velocity output is ignored, as only the position is drawn.
                        Manager.GetPositionAndVelocityOnLinkedPath(Time, StartChunk, out position, out velocity);

                        DrawDebug.DrawCircle(position, 0.3f, Color.Cyan, secondsDuration: 0);
                        break;
                    }
                    
                default:
                    break;
            }
        }
    }
}
