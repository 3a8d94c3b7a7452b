// Stand-in: the engine's static form of World.GetClient() (the world's client component, or null).
namespace Ixtarex.Engine
{
    public static class ClientModeExtension
    {
        public static ClientComponent GetClient(World world)
        {
            return world?.GetClient();
        }
    }
}
