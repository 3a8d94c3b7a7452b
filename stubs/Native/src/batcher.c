/* Stand-in for the engine's native run-time batcher: it keeps the batches baked into it (mesh
 * count and buffer size per batch, shadow casters apart) and its owner and tint switch. */
#include <stdlib.h>
#include "natives.h"

typedef struct Batcher {
    void *owner;
    bool tint;
    int standardCount, shadowCount;
    int standardBytes, shadowBytes;
    int bound;
} Batcher;

EXPORT void *RunTimeBatcherComponent_Construct(void) { return calloc(1, sizeof(Batcher)); }
EXPORT void RunTimeBatcherComponent_Destruct(void *self) { free(self); }
EXPORT void RunTimeBatcherComponent_SetOwner_private(void *self, void *go) { ((Batcher *)self)->owner = go; }
EXPORT void RunTimeBatcherComponent_SetTintBatch_private(void *self, bool value) { ((Batcher *)self)->tint = value; }
EXPORT bool RunTimeBatcherComponent_GetTintBatch_private(void *self) { return ((Batcher *)self)->tint; }
EXPORT int RunTimeBatcherComponent_GetStandardBatchCount_private(void *self) { return ((Batcher *)self)->standardCount; }
EXPORT int RunTimeBatcherComponent_GetShadowBatchCount_private(void *self) { return ((Batcher *)self)->shadowCount; }
EXPORT int RunTimeBatcherComponent_GetStandardVRAMUsage_private(void *self) { return ((Batcher *)self)->standardBytes; }
EXPORT int RunTimeBatcherComponent_GetShadowVRAMUsage_private(void *self) { return ((Batcher *)self)->shadowBytes; }

/* One batch of meshComponentsCount meshes in the given render layers; bufferCount bytes of vertex buffer. */
EXPORT void RunTimeBatcherComponent_Bake_private(void *self, int renderLayerCount, int *renderLayers, int meshComponentsCount,
                                                 void *meshComponentsHandle, int bufferCount, bool castShadow)
{
    Batcher *b = self;
    if (meshComponentsCount <= 0) return;
    if (castShadow) { b->shadowCount++; b->shadowBytes += bufferCount; }
    else { b->standardCount++; b->standardBytes += bufferCount; }
}

EXPORT void RunTimeBatcherComponent_ResetBindings_private(void *self, int meshComponentCount, void *meshComponentHandles)
{
    ((Batcher *)self)->bound = meshComponentCount;
}
