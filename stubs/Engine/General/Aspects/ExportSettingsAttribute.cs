// Stand-in: marks a settings value that the engine's exporter writes to the named file.
using System;
using Ixtarex.Engine;

namespace Ixtarex.Aspects
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ExportSettingsAttribute : Attribute
    {
        public ExportSettingsAttribute(ExporterSettingsComponent.FileType type, ExporterSettingsComponent.FileId file, params string[] path)
        {
            Type = type;
            File = file;
            Path = path;
        }

        public ExporterSettingsComponent.FileType Type { get; }
        public ExporterSettingsComponent.FileId File { get; }
        public string[] Path { get; }
    }
}
