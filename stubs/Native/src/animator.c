/* Stand-in for the engine's native animator: each animator keeps its uid; the managed side's
 * callbacks are kept so that a destroyed animator unregisters its uid and a played event is
 * dispatched to it. Animations themselves are not played (no animation data ships). */
#include <stdlib.h>
#include "natives.h"

typedef void (*UnregisterUid)(int uid);
typedef void (*DispatchEvent)(int uid, const char *eventName, float elapsedTime);

typedef struct Animator { int uid; } Animator;

static UnregisterUid unregisterUid;
static DispatchEvent dispatchEvent;
static void *boundRoot;

EXPORT void BaseAnimatorComponent_SetCallbacks(UnregisterUid unregister, DispatchEvent dispatch)
{
    unregisterUid = unregister;
    dispatchEvent = dispatch;
}

EXPORT void *BaseAnimatorComponent_Construct(void) { return calloc(1, sizeof(Animator)); }

EXPORT void BaseAnimatorComponent_Destruct(void *self)
{
    if (unregisterUid) unregisterUid(((Animator *)self)->uid);
    free(self);
}

EXPORT void BaseAnimatorComponent_SetUid(void *self, int uid) { ((Animator *)self)->uid = uid; }
EXPORT int BaseAnimatorComponent_GetUid(void *self) { return ((Animator *)self)->uid; }
EXPORT void BaseAnimatorComponent_UpdateAnimatorBindings_private(void *colladaRoot) { boundRoot = colladaRoot; }

/* No animation holds the event, so there is no time for it. */
EXPORT int BaseAnimatorComponent_GetEventTimeByName_private(void *colladaRoot, const char *eventName) { return -1; }

/* The device's side: the animation of this animator reaches an event. */
EXPORT void BaseAnimatorComponent_StandIn_Play(void *self, const char *eventName, float elapsedTime)
{
    if (dispatchEvent) dispatchEvent(((Animator *)self)->uid, eventName, elapsedTime);
}
