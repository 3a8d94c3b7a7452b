/* Stand-in for the native side of the VSS sound framework ("__Internal", VoxSoundSystemFramework_*).
 * It keeps the contexts, actors, listeners, variables and the banks given to it. A bank is read
 * through the file callbacks that the managed side registers, one action a line:
 * "<action GUID> play <container GUID>" or "<action GUID> stop <container GUID>" ('#' starts a
 * comment). Starting an action plays its container on the actor, or stops that container in the
 * actor's context. Nothing is heard: each action started is written ("[sound]" line). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "natives.h"

#define INVALID_ID ((uint64_t)-1)
#define GUID_LEN 64

typedef void (*LogFunc)(const char *tag, int level, const char *message);
typedef void *(*OpenFileFunc)(const char *filename, int openMode);
typedef void (*CloseFileFunc)(void *file);
typedef int (*ReadFunc)(void *file, void *buffer, unsigned size);
typedef int (*GetSizeFunc)(void *file);

enum { LOG_DEBUG, LOG_INFO, LOG_WARNING, LOG_ERROR };

typedef struct { char guid[GUID_LEN]; bool stop; char container[GUID_LEN]; unsigned bank; } Action;
typedef struct { uint64_t id, context; float pos[3], dir[3], vel[3]; bool paused; } Actor;
typedef struct { uint64_t id, context; float pos[3], front[3], up[3], vel[3]; } Listener;
typedef struct { uint64_t context, actor; char container[GUID_LEN]; } Playing;
typedef struct { char name[GUID_LEN]; uint64_t actor; char value[GUID_LEN]; } Variable;

static LogFunc logFunc;
static OpenFileFunc openFile;
static CloseFileFunc closeFile;
static ReadFunc readFile;
static GetSizeFunc fileSize;
static bool initialized, enabled = true, soundWhileUnfocused;
static void *javaVM, *mainActivity;
static unsigned nextBank;
static uint64_t nextId;
static Action *actions; static int nactions;
static uint64_t *contexts; static int ncontexts;
static Actor *actors; static int nactors;
static Listener *listeners; static int nlisteners;
static Playing *playing; static int nplaying;
static Variable *variables; static int nvariables;

#define GROW(arr, n) (arr = realloc(arr, sizeof(*(arr)) * ((n) + 1)), &(arr)[(n)++])

static void logMsg(int level, const char *msg) { if (logFunc) logFunc("VSS", level, msg); }

static Actor *findActor(uint64_t id)
{
    for (int i = 0; i < nactors; i++) if (actors[i].id == id) return &actors[i];
    return NULL;
}

static bool hasContext(uint64_t id)
{
    for (int i = 0; i < ncontexts; i++) if (contexts[i] == id) return true;
    return false;
}

static Listener *findListener(uint64_t id)
{
    for (int i = 0; i < nlisteners; i++) if (listeners[i].id == id) return &listeners[i];
    return NULL;
}

static uint64_t newActor(uint64_t context)
{
    if (!hasContext(context)) return INVALID_ID;
    Actor *a = GROW(actors, nactors);
    memset(a, 0, sizeof *a);
    a->id = ++nextId;
    a->context = context;
    return a->id;
}

EXPORT void VoxSoundSystemFramework_Destruct(void *self) { }
EXPORT bool VoxSoundSystemFramework_RegisterLogCallbacks(LogFunc f) { logFunc = f; return true; }

EXPORT bool VoxSoundSystemFramework_RegisterFileSystemCallbacks(OpenFileFunc open, CloseFileFunc close, ReadFunc read,
    void *write, void *seek, void *tell, GetSizeFunc size)
{
    openFile = open; closeFile = close; readFile = read; fileSize = size;
    return true;
}

EXPORT void VoxSoundSystemFramework_SetEnabled(bool value) { enabled = value; }
EXPORT void VoxSoundSystemFramework_Initialize(void) { initialized = true; }
EXPORT void VoxSoundSystemFramework_Commit(void) { }
EXPORT void VoxSoundSystemFramework_SetAndroidJavaVM(void *vm) { javaVM = vm; }
EXPORT void VoxSoundSystemFramework_SetAndroidMainActivity(void *activity) { mainActivity = activity; }
EXPORT void VoxSoundSystemFramework_SetSoundWhileUnfocused(bool allowed) { soundWhileUnfocused = allowed; }

EXPORT void VoxSoundSystemFramework_Shutdown(void)
{
    nactions = ncontexts = nactors = nlisteners = nplaying = nvariables = 0;
    initialized = false;
}

/* Returns the bank's id, 0 when the file cannot be read. */
EXPORT unsigned VoxSoundSystemFramework_LoadDataBank(const char *path)
{
    void *file = openFile ? openFile(path, 0) : NULL;
    if (!file) {
        logMsg(LOG_ERROR, "cannot open the data bank");
        return 0;
    }
    int size = fileSize(file);
    char *text = malloc(size + 1);
    int got = readFile(file, text, size);
    closeFile(file);
    text[got < 0 ? 0 : got] = 0;
    unsigned bank = ++nextBank;
    for (char *line = strtok(text, "\r\n"); line; line = strtok(NULL, "\r\n")) {
        char guid[GUID_LEN], op[8], container[GUID_LEN];
        if (line[0] == '#' || sscanf(line, "%63s %7s %63s", guid, op, container) != 3) continue;
        Action *a = GROW(actions, nactions);
        strcpy(a->guid, guid);
        strcpy(a->container, container);
        a->stop = strcmp(op, "stop") == 0;
        a->bank = bank;
    }
    free(text);
    return bank;
}

EXPORT void VoxSoundSystemFramework_UnloadDataBank(unsigned bank)
{
    for (int i = nactions - 1; i >= 0; i--)
        if (actions[i].bank == bank) actions[i] = actions[--nactions];
}

EXPORT int VoxSoundSystemFramework_CreateContext_private(uint64_t *outContext, uint64_t *outGlobalActor)
{
    if (!initialized) return -1;
    *GROW(contexts, ncontexts) = ++nextId;
    *outContext = nextId;
    *outGlobalActor = newActor(nextId);
    return 0;
}

EXPORT void VoxSoundSystemFramework_DestroyContext_private(uint64_t context)
{
    for (int i = ncontexts - 1; i >= 0; i--) if (contexts[i] == context) contexts[i] = contexts[--ncontexts];
    for (int i = nactors - 1; i >= 0; i--) if (actors[i].context == context) actors[i] = actors[--nactors];
    for (int i = nplaying - 1; i >= 0; i--) if (playing[i].context == context) playing[i] = playing[--nplaying];
}

/* Plays or stops the action's container; returns the actor's context, or -1 when the action or
 * the actor is unknown. */
EXPORT uint64_t VoxSoundSystemFramework_StartAction(const char *guid, uint64_t actorId)
{
    Actor *actor = findActor(actorId);
    Action *action = NULL;
    for (int i = 0; i < nactions && !action; i++) if (strcmp(actions[i].guid, guid) == 0) action = &actions[i];
    if (!actor || !action) {
        logMsg(LOG_WARNING, actor ? "no loaded bank holds the action" : "no such actor");
        return INVALID_ID;
    }
    printf("[sound] %s: %s %s\n", guid, action->stop ? "stop" : "play", action->container);
    fflush(stdout);
    if (action->stop) {
        for (int i = nplaying - 1; i >= 0; i--)
            if (playing[i].context == actor->context && strcmp(playing[i].container, action->container) == 0)
                playing[i] = playing[--nplaying];
    } else if (enabled) {
        Playing *p = GROW(playing, nplaying);
        p->context = actor->context;
        p->actor = actor->id;
        strcpy(p->container, action->container);
    }
    return actor->context;
}

/* Starts the action on a new actor at x, y, z in the context. */
EXPORT uint64_t VoxSoundSystemFramework_StartAction0(const char *guid, float x, float y, float z, uint64_t context)
{
    uint64_t id = newActor(context);
    Actor *actor = findActor(id);
    if (!actor) return INVALID_ID;
    actor->pos[0] = x; actor->pos[1] = y; actor->pos[2] = z;
    return VoxSoundSystemFramework_StartAction(guid, id);
}

EXPORT void VoxSoundSystemFramework_StopAllContainers(uint64_t id)
{
    for (int i = nplaying - 1; i >= 0; i--) if (playing[i].actor == id) playing[i] = playing[--nplaying];
}

EXPORT void VoxSoundSystemFramework_SetMasterBusPaused(uint64_t id, bool paused)
{ Actor *a = findActor(id); if (a) a->paused = paused; }

/* A new actor in the context (INVALID_ID when there is no such context). */
EXPORT uint64_t VoxSoundSystemFramework_CreateActor(uint64_t context)
{
    return newActor(context);
}

EXPORT void VoxSoundSystemFramework_DestroyActor(uint64_t id)
{
    for (int i = nactors - 1; i >= 0; i--) if (actors[i].id == id) actors[i] = actors[--nactors];
    VoxSoundSystemFramework_StopAllContainers(id);
}

static void set3(float *v, float x, float y, float z) { v[0] = x; v[1] = y; v[2] = z; }

EXPORT void VoxSoundSystemFramework_SetActorPosition(uint64_t id, float x, float y, float z)
{ Actor *a = findActor(id); if (a) set3(a->pos, x, y, z); }
EXPORT void VoxSoundSystemFramework_SetActorDirection(uint64_t id, float x, float y, float z)
{ Actor *a = findActor(id); if (a) set3(a->dir, x, y, z); }
EXPORT void VoxSoundSystemFramework_SetActorVelocity(uint64_t id, float x, float y, float z)
{ Actor *a = findActor(id); if (a) set3(a->vel, x, y, z); }

EXPORT int VoxSoundSystemFramework_CreateListener_private(uint64_t *outListener, uint64_t context)
{
    if (!hasContext(context)) return -1;
    Listener *l = GROW(listeners, nlisteners);
    memset(l, 0, sizeof *l);
    l->id = *outListener = ++nextId;
    l->context = context;
    return 0;
}

EXPORT void VoxSoundSystemFramework_DestroyListener_private(uint64_t id)
{
    for (int i = nlisteners - 1; i >= 0; i--) if (listeners[i].id == id) listeners[i] = listeners[--nlisteners];
}

EXPORT void VoxSoundSystemFramework_SetListenerPosition(uint64_t id, float x, float y, float z)
{ Listener *l = findListener(id); if (l) set3(l->pos, x, y, z); }
EXPORT void VoxSoundSystemFramework_SetListenerVelocity(uint64_t id, float x, float y, float z)
{ Listener *l = findListener(id); if (l) set3(l->vel, x, y, z); }
EXPORT void VoxSoundSystemFramework_SetListenerOrientation(uint64_t id, float fx, float fy, float fz, float ux, float uy, float uz)
{ Listener *l = findListener(id); if (l) { set3(l->front, fx, fy, fz); set3(l->up, ux, uy, uz); } }

/* Variables keep the last value set on each (name, actor), as text. */
static void setVariable(const char *name, uint64_t actor, const char *value)
{
    Variable *v = NULL;
    for (int i = 0; i < nvariables && !v; i++)
        if (variables[i].actor == actor && strcmp(variables[i].name, name) == 0) v = &variables[i];
    if (!v) {
        v = GROW(variables, nvariables);
        snprintf(v->name, GUID_LEN, "%s", name);
        v->actor = actor;
    }
    snprintf(v->value, GUID_LEN, "%s", value);
}

static void setVariableId(unsigned id, uint64_t actor, const char *value)
{
    char name[16];
    snprintf(name, sizeof name, "#%u", id);
    setVariable(name, actor, value);
}

EXPORT void VoxSoundSystemFramework_SetVariable(unsigned id, int value, uint64_t actor)
{ char s[32]; snprintf(s, sizeof s, "%d", value); setVariableId(id, actor, s); }
EXPORT void VoxSoundSystemFramework_SetVariable0(unsigned id, float value, uint64_t actor)
{ char s[32]; snprintf(s, sizeof s, "%g", value); setVariableId(id, actor, s); }
EXPORT void VoxSoundSystemFramework_SetVariable1(unsigned id, const char *value, uint64_t actor)
{ setVariableId(id, actor, value); }
EXPORT void VoxSoundSystemFramework_SetVariable2(const char *name, int value, uint64_t actor)
{ char s[32]; snprintf(s, sizeof s, "%d", value); setVariable(name, actor, s); }
EXPORT void VoxSoundSystemFramework_SetVariable3(const char *name, float value, uint64_t actor)
{ char s[32]; snprintf(s, sizeof s, "%g", value); setVariable(name, actor, s); }
EXPORT void VoxSoundSystemFramework_SetVariable4(const char *name, const char *value, uint64_t actor)
{ setVariable(name, actor, value); }

EXPORT void VoxSoundSystemFramework_SetUserParameter(int definition, int type, const char *value)
{
    char name[32];
    snprintf(name, sizeof name, "user%d/%d", definition, type);
    setVariable(name, INVALID_ID, value);
}

