// Stand-in: a source of the engine's performance options (name and value).
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    public interface IPerformanceOptionProvider
    {
        IReadOnlyDictionary<string, object> Options { get; }
    }
}
