/*
 * Holds pack-compression and cache options as six write-only properties whose setters copy each
 * value into a private field. Every property has an ExportSettings attribute that names the Json
 * GlfMakeConfig file and a dotted key, so the key string, not the property name, ties each option
 * to its entry. The class is marked EditorOnly and kept in headless mode.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Collections;

namespace Ixtarex.Engine
{
    [KeepInHeadlessMode(true)]
    [Component("Settings/MakeSettingsComponent", true)]
    [EditorOnly]
    public class MakeSettingsComponent : AbstractSettingsComponent
    {
        /// <summary>
        /// Backing fields written only through the setters below, since the class defines no
        /// getters.
        /// </summary>
        private bool _packCompressEnabled;
        private string _packCompressType;
        private bool _useLocalCacheByDefault;
        private int _localCacheMaxDuplicate;

        private bool _useRemoteCacheByDefault;
        private int _remoteCacheMaxDuplicate;
        
        
        /// <summary>
        /// NoInlining keeps each setter a separate method that the JIT will not inline into its
        /// callers.
        /// </summary>
        [Category("GlfMake-Pack")]
        [ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.GlfMakeConfig, "glf_make.packCompress")]
        public bool GlfMakePackCompressEnabled { [MethodImpl(MethodImplOptions.NoInlining)] set { _packCompressEnabled = value; } }

        [Category("GlfMake-Pack")]
        [ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.GlfMakeConfig, "glf_make.packCompressType")]
        public string GlfMakePackCompressType { [MethodImpl(MethodImplOptions.NoInlining)] set { _packCompressType = value; } }
        
        [Category("GlfMake-Cache")]
        [ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.GlfMakeConfig, "glf_make.useLocalCacheByDefault")]
        public bool GlfMakeUseLocalCacheByDefault { [MethodImpl(MethodImplOptions.NoInlining)] set { _useLocalCacheByDefault = value; } }
        [Category("GlfMake-Cache")]
        [ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.GlfMakeConfig, "glf_make.localCacheMaxDuplicate")]
        public int GlfMakeLocalCacheMaxDuplicate { [MethodImpl(MethodImplOptions.NoInlining)] set { _localCacheMaxDuplicate = value; } }

        /// <summary>
        /// The property is named RemoteLocal while its export key is
        /// glf_make.useRemoteCacheByDefault, and the attribute carries the key, so renaming the
        /// property leaves the exported key unchanged.
        /// </summary>
        [Category("GlfMake-Cache")]
        [ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.GlfMakeConfig, "glf_make.useRemoteCacheByDefault")]
        public bool GlfMakeRemoteLocalCacheByDefault { [MethodImpl(MethodImplOptions.NoInlining)] set { _useRemoteCacheByDefault = value; } }
        /// <summary>
        /// The setter accepts any int, including zero or negative values, with no range check.
        /// </summary>
        [Category("GlfMake-Cache")]
        [ExportSettings(ExporterSettingsComponent.FileType.Json, ExporterSettingsComponent.FileId.GlfMakeConfig, "glf_make.remoteCacheMaxDuplicate")]
        public int GlfMakeRemoteCacheMaxDuplicate { [MethodImpl(MethodImplOptions.NoInlining)] set { _remoteCacheMaxDuplicate = value; } }
    }
}
