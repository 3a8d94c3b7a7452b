// Stand-in: the engine's settings exporter; the code names its file kinds and files in
// ExportSettings attributes.
namespace Ixtarex.Engine
{
    public partial class ExporterSettingsComponent : Component
    {
        public enum FileType
        {
            Json,
        }

        public enum FileId
        {
            Glue,
            GlfMakeConfig,
        }
    }
}
