/* Stand-in for Game Center, the "__Internal" natives that JeevesFramework.GCOnlineSystem calls.
   Sign-in is not rebuilt: the player is not signed in until the device's side says so
   (GameCenter_SetSignedIn). Results go back through the registered callbacks, with the type
   numbers of GCOnlineSystem.CallbackType. Signed in, the cloud save slots keep the data pushed to
   them; no other player is ever reachable, so matchmaking finds no one. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "natives.h"

typedef void (*CallbackFunc)(int type, const char *json);
typedef void (*DataCallbackFunc)(int type, const void *data, unsigned size);
typedef void (*LogFunc)(int level, const char *category, const char *message);

enum
{
    MatchmakingFailed = 3, MatchMakingCancelled = 4, BestHost = 5, QueryGroupActivity = 6,
    AvatarLoaded = 36, VoiceChatStarted = 43, VoiceChatStopped = 44, MicrophoneActiveSet = 45, VolumeSet = 46,
    AlertLoginGameCenter = 49, ProfileSlotIndex = 53, ProfileSlotIndexFailed = 54,
    ArcadeVideoStarted = 58, ArcadeVideoSkipped = 60, CloudFileSaved = 61, CloudFileSaveFailed = 62,
    CloudFileLoaded = 63, CloudFileLoadFailed = 64, RecurringLeaderboardScore = 66, RecurringLeaderboardScoreFailed = 67,
    CloudFileDeleted = 71, CloudFileDeleteFailed = 72,
    CloudFileData = 4
};

#define SLOTS 4
#define PROFILES 8

typedef struct CloudProfile {
    char name[64];
    int activeSlot;
    unsigned char *data[SLOTS];
    unsigned size[SLOTS];
} CloudProfile;

static CallbackFunc asyncCallback, cloudCallback;
static DataCallbackFunc dataCallback, cloudDataCallback;
static LogFunc logCallback;
static bool signedIn, inActiveGameplay, accessPointShown, accessPointFocused, accessPointHighlights, microphoneActive;
static float volume = 1;
static char playerId[128];
static CloudProfile profiles[PROFILES];
static char json[512];

static void Report(int type, const char *text)
{
    if (asyncCallback) asyncCallback(type, text);
}

static void ReportCloud(int type, const char *text)
{
    CallbackFunc callback = cloudCallback ? cloudCallback : asyncCallback;
    if (callback) callback(type, text);
}

static CloudProfile *Profile(const char *name, bool create)
{
    for (int i = 0; i < PROFILES; i++)
        if (profiles[i].name[0] && strcmp(profiles[i].name, name) == 0) return &profiles[i];
    if (!create) return NULL;
    for (int i = 0; i < PROFILES; i++)
        if (!profiles[i].name[0]) { snprintf(profiles[i].name, sizeof profiles[i].name, "%s", name); return &profiles[i]; }
    return NULL;
}

/* The device's side: the player signs in to Game Center (or out). */
EXPORT void GameCenter_SetSignedIn(bool value, const char *player)
{
    signedIn = value;
    snprintf(playerId, sizeof playerId, "%s", value && player ? player : "");
}

EXPORT void GCOnlineSystem_Destruct(void *self) { }

EXPORT void GCOnlineSystem_RegisterLogCallbackInternal(void *self, LogFunc log) { logCallback = log; }

EXPORT void GCOnlineSystem_RegisterAsyncCallbackInternal(void *self, CallbackFunc callback, DataCallbackFunc data)
{
    asyncCallback = callback;
    dataCallback = data;
}

EXPORT void GCOnlineSystem_RegisterCloudAsyncCallback_private(void *self, CallbackFunc callback, DataCallbackFunc data)
{
    cloudCallback = callback;
    cloudDataCallback = data;
}

EXPORT void GCOnlineSystem_ShowMatchmakingView(void *self, const char *request)
{
    if (!signedIn) { Report(AlertLoginGameCenter, "{}"); return; }
    Report(MatchmakingFailed, "{\"error\":\"no player found\"}");
}

EXPORT void GCOnlineSystem_ShowMatchmakingViewWithInvite(void *self) { GCOnlineSystem_ShowMatchmakingView(self, NULL); }

EXPORT void GCOnlineSystem_CancelMatchmaking(void *self) { Report(MatchMakingCancelled, "{}"); }

/* There is never a current match, so there is nothing to disconnect or send to. */
EXPORT void GCOnlineSystem_DisconnectCurrentMatch(void *self, bool shouldReconnect) { }
EXPORT void GCOnlineSystem_SendDataReliableToAllPlayers(void *self, const void *data, unsigned size) { }
EXPORT void GCOnlineSystem_SendDataUnreliableToAllPlayers(void *self, const void *data, unsigned size) { }
EXPORT void GCOnlineSystem_Reconnect(void *self, const char *message) { }
EXPORT void GCOnlineSystem_CancelPendingReconnectInvite(void *self) { }
EXPORT void GCOnlineSystem_ResetReconnectFlags(void *self) { }

EXPORT void GCOnlineSystem_ChooseBestHostingPlayer(void *self)
{
    if (!signedIn) return;
    snprintf(json, sizeof json, "{\"player\":\"%s\"}", playerId);
    Report(BestHost, json);
}

EXPORT void GCOnlineSystem_QueryMatchmakingGroupActivity(void *self, int group)
{
    if (!signedIn) { Report(AlertLoginGameCenter, "{}"); return; }
    snprintf(json, sizeof json, "{\"group\":%d,\"activity\":0}", group);
    Report(QueryGroupActivity, json);
}

/* The views are the device's own screens: without sign-in it asks the player to sign in. */
EXPORT void GCOnlineSystem_ShowAchievementView(void *self) { if (!signedIn) Report(AlertLoginGameCenter, "{}"); }
EXPORT void GCOnlineSystem_ShowLeaderboardView(void *self, const char *leaderboardId) { if (!signedIn) Report(AlertLoginGameCenter, "{}"); }
EXPORT void GCOnlineSystem_ReleaseOpenedViewController(void *self) { }
EXPORT void GCOnlineSystem_ResetAllAcheivements(void *self) { }
EXPORT void GCOnlineSystem_ShowNativeAlertDialog(void *self, const char *message, const char *title) { }
EXPORT void GCOnlineSystem_SendEmail(const char *address, const char *title, const char *message) { }
EXPORT void GCOnlineSystem_ShowRateUsPopup(void *self) { }

EXPORT void GCOnlineSystem_AsyncRequestRecurringLeaderboardsScores(void *self, const char *ids)
{
    if (!signedIn) { Report(RecurringLeaderboardScoreFailed, "{\"error\":\"not signed in\"}"); return; }
    /* No score was ever reported from this device. */
    snprintf(json, sizeof json, "{\"ids\":\"%s\",\"scores\":[]}", ids ? ids : "");
    Report(RecurringLeaderboardScore, json);
}

EXPORT void GCOnlineSystem_AsyncLoadAvatarImage(void *self, const char *saveFolder, const char *player, bool isSmallSize)
{
    snprintf(json, sizeof json, "{\"player\":\"%s\",\"path\":\"\"}", player ? player : "");
    Report(AvatarLoaded, json);
}

EXPORT void GCOnlineSystem_StartVoiceChat(void *self, const char *channel) { if (signedIn) Report(VoiceChatStarted, "{}"); }
EXPORT void GCOnlineSystem_StopVoiceChat(void *self) { Report(VoiceChatStopped, "{}"); }

EXPORT void GCOnlineSystem_SetMicrophoneActive(void *self, bool active)
{
    microphoneActive = active;
    Report(MicrophoneActiveSet, active ? "{\"active\":true}" : "{\"active\":false}");
}

EXPORT void GCOnlineSystem_SetVolume(void *self, float value)
{
    volume = value;
    snprintf(json, sizeof json, "{\"volume\":%g}", volume);
    Report(VolumeSet, json);
}

EXPORT void GCOnlineSystem_AsyncGetActiveSlotIndex(void *self, const char *name)
{
    CloudProfile *profile = signedIn ? Profile(name, true) : NULL;
    if (!profile) { ReportCloud(ProfileSlotIndexFailed, "{\"error\":\"not signed in\"}"); return; }
    snprintf(json, sizeof json, "{\"profile\":\"%s\",\"index\":%d}", name, profile->activeSlot);
    ReportCloud(ProfileSlotIndex, json);
}

EXPORT void GCOnlineSystem_AsyncSetActiveSlotIndex(void *self, const char *name, int index)
{
    CloudProfile *profile = signedIn ? Profile(name, true) : NULL;
    if (!profile || index < 0 || index >= SLOTS) { ReportCloud(ProfileSlotIndexFailed, "{\"error\":\"no such slot\"}"); return; }
    profile->activeSlot = index;
    GCOnlineSystem_AsyncGetActiveSlotIndex(self, name);
}

EXPORT void GCOnlineSystem_AsyncPushCloudData(void *self, const char *name, const void *data, unsigned size)
{
    CloudProfile *profile = signedIn ? Profile(name, true) : NULL;
    if (!profile) { ReportCloud(CloudFileSaveFailed, "{\"error\":\"not signed in\"}"); return; }
    int slot = profile->activeSlot;
    free(profile->data[slot]);
    profile->data[slot] = malloc(size ? size : 1);
    memcpy(profile->data[slot], data, size);
    profile->size[slot] = size;
    snprintf(json, sizeof json, "{\"profile\":\"%s\",\"index\":%d,\"size\":%u}", name, slot, size);
    ReportCloud(CloudFileSaved, json);
}

EXPORT void GCOnlineSystem_AsyncFetchCloudData(void *self, const char *name, int index)
{
    CloudProfile *profile = signedIn ? Profile(name, false) : NULL;
    if (!profile || index < 0 || index >= SLOTS || !profile->data[index]) { ReportCloud(CloudFileLoadFailed, "{\"error\":\"no data\"}"); return; }
    DataCallbackFunc callback = cloudDataCallback ? cloudDataCallback : dataCallback;
    if (callback) callback(CloudFileData, profile->data[index], profile->size[index]);
    snprintf(json, sizeof json, "{\"profile\":\"%s\",\"index\":%d,\"size\":%u}", name, index, profile->size[index]);
    ReportCloud(CloudFileLoaded, json);
}

EXPORT void GCOnlineSystem_AsyncDeleteSaveSlot(void *self, const char *name, int index)
{
    CloudProfile *profile = signedIn ? Profile(name, false) : NULL;
    if (!profile || index < 0 || index >= SLOTS || !profile->data[index]) { ReportCloud(CloudFileDeleteFailed, "{\"error\":\"no data\"}"); return; }
    free(profile->data[index]);
    profile->data[index] = NULL;
    profile->size[index] = 0;
    ReportCloud(CloudFileDeleted, "{}");
}

EXPORT void GCOnlineSystem_LoadFileFromPublicDatabase(void *self, const char *name)
{
    /* The public database holds no file. */
    ReportCloud(CloudFileLoadFailed, "{\"error\":\"no such file\"}");
}

EXPORT void GCOnlineSystem_OnActiveGameplayStatusChanged(void *self, bool value) { inActiveGameplay = value; }
EXPORT void GCOnlineSystem_ShowAccessPoint(void *self) { accessPointShown = true; }
EXPORT void GCOnlineSystem_HideAccessPoint(void *self) { accessPointShown = false; }
EXPORT void GCOnlineSystem_FocusAccessPoint(void *self, bool focused) { accessPointFocused = focused; }
EXPORT void GCOnlineSystem_TriggerAccessPoint(void *self) { if (!signedIn) Report(AlertLoginGameCenter, "{}"); }
EXPORT void GCOnlineSystem_ShowAccessPointHightlights(void *self, bool show) { accessPointHighlights = show; }
EXPORT void GCOnlineSystem_HideAccessPointHightlights(void *self) { accessPointHighlights = false; }
EXPORT void GCOnlineSystem_ShowAppleArcadeSplashScreen(void *self) { Report(ArcadeVideoStarted, "{}"); }
EXPORT void GCOnlineSystem_StopAppleArcadeSplashScreen(void *self) { Report(ArcadeVideoSkipped, "{}"); }
