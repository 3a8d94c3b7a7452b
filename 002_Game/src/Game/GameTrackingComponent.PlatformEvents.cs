/*
 * Sends the game's analytics events and its server-side round tracking. The Metronome region has
 * one protected wrapper per event kind: each packs its arguments into an anonymous object and
 * passes it to TrackEvent under a fixed TrackingEvents value. The server region links tracking to
 * the gameplay session. OnStartServer subscribes RoundStartedEvent and RoundEndedEvent to the
 * session. A round start adds the per-round world handlers and sends a round-start event; a round
 * end sends the ranks, disconnects players and removes those handlers. Both TrackServerEvent
 * overloads drop events while DisableServerTracking is set, and OnStartServer sets it in the
 * editor.
 */
using System.Linq;
using TORBELIX.sim;
using Ixtarex.Adapter;
using Ixtarex.Aspects;
using Ixtarex.BlueMatrix;
using Ixtarex.Casper;
using Ixtarex.DeltaDNA.Client;
using Ixtarex.Engine;
using Ixtarex.Gaia.Analytics;
using Ixtarex.Logs;
using Ixtarex.Scripts.Mercury;
using Ixtarex.Sequences;
using Ixtarex.Templates;
using Ixtarex.VSSFramework;
using Ability = TORBELIX.sim.Ability;
using Weapon = TORBELIX.sim.Weapon;
using Ixtarex.Recast;

namespace Game
{
    [Scriptable]
    public partial class GameTrackingComponent : TrackingComponent, IFastAccess
    {
        #region Metronome

        /// <summary>
        /// Sends device hardware and graphics settings as one event. In a C# anonymous object each
        /// parameter becomes a property with the same name. Renaming a parameter therefore renames
        /// the field the event carries, so the snake_case names must stay as they are.
        /// </summary>
        protected void TrackGameOptionsDeviceSpecs(string architecture, string build_device, string build_name,
            string chipset, string device_id, string gpu, string graphics_level, int height_px, string manufacturer,
            int max_cpu_freq, string micro_architecture, string model, int no_cores, string other_gpus, string soc_name,
            int total_mem, int total_storage_size, int width_px)
        {
            // The payload has 18 properties, and all of them are copied straight from the
            // arguments. Nothing is validated here: a null string or a zero size reaches
            // TrackEvent unchanged.
            TrackEvent(TrackingEvents.GAME_OPTIONS_DEVICE_SPECS, new
                {
                    architecture,
                    build_device,
                    build_name,
                    chipset,
                    device_id,
                    gpu,
                    graphics_level,
                    height_px,
                    manufacturer,
                    max_cpu_freq,
                    micro_architecture,
                    model,
                    no_cores,
                    other_gpus,
                    soc_name,
                    total_mem,
                    total_storage_size,
                    width_px
                });
        }

        /// <summary>
        /// The action is passed as its TransferCodeAction enum value and the result as a plain int,
        /// with no check on either. A null transfer_code is placed in the payload as null.
        /// </summary>
        protected void TrackOnlineFrameworkTransferCodeAction(string transfer_code, TransferCodeAction transfer_code_action,
            int transfer_code_action_result)
        {
            TrackEvent(TrackingEvents.ONLINE_FRAMEWORK_TRANSFER_CODE_ACTION, new
            {
                transfer_code,
                transfer_code_action,
                transfer_code_action_result
            });
        }

        /// <summary>
        /// The numeric error id and the InstallerErrorType are sent side by side. They are not
        /// checked against each other here.
        /// </summary>
        protected void TrackAndroidFrameworkGameInstallerErrors(int installer_error_id,
            InstallerErrorType installer_error_type)
        {
            TrackEvent(TrackingEvents.ANDROID_FRAMEWORK_GAME_INSTALLER_ERRORS, new
            {
                installer_error_id,
                installer_error_type
            });
        }

        /// <summary>
        /// Wraps a single checksum string. Like every wrapper in this region, it returns void and
        /// gives the caller no sign of whether TrackEvent sent the event.
        /// </summary>
        protected void TrackOnlineFrameworkBatmanEvent(string checksum)
        {
            TrackEvent(TrackingEvents.ONLINE_FRAMEWORK_BATMAN_EVENT, new
            {
                checksum
            });
        }

        /// <summary>
        /// fed_id is also the first field of TrackProgression, so the same identifier appears in
        /// both kinds of event. user_age is an int and is not range-checked.
        /// </summary>
        protected void TrackUserDemographicsInfo(string fed_id, int user_age, UserGender user_gender)
        {
            TrackEvent(TrackingEvents.USER_DEMOGRAPHICS_INFO, new
            {
                fed_id,
                user_age,
                user_gender
            });
        }

        /// <summary>
        /// ad_request_uuid and ads_location are repeated in several ad events below. Passing the
        /// same values to each of them lets one request's events be matched together.
        /// </summary>
        protected void TrackGladsStartAdRequestAdclireq(string ad_request_uuid, string ads_location)
        {
            TrackEvent(TrackingEvents.GLADS_START_AD_REQUEST_ADCLIREQ, new
            {
                ad_request_uuid,
                ads_location
            });
        }

        /// <summary>
        /// Passes an empty anonymous object, so the payload has no properties. The TrackingEvents
        /// value alone identifies what happened.
        /// </summary>
        protected void TrackGlotReinstallEvent()
        {
            TrackEvent(TrackingEvents.GLOT_REINSTALL_EVENT, new { });
        }

        /// <summary>
        /// Adds campaign_id and creative_id as ints to the request uuid and location used by the
        /// other ad events.
        /// </summary>
        protected void TrackAdsAgencyCompleteView(string ad_request_uuid, string ads_location, int campaign_id,
            int creative_id)
        {
            TrackEvent(TrackingEvents.ADS_AGENCY_COMPLETE_VIEW, new
            {
                ad_request_uuid,
                ads_location,
                campaign_id,
                creative_id
            });
        }

        /// <summary>
        /// launch_resume_type is a PnType enum value passed as it is; launch_resume_details is free
        /// text.
        /// </summary>
        protected void TrackOnlineFrameworkLaunchResumeOptions(string launch_resume_details, PnType launch_resume_type)
        {
            TrackEvent(TrackingEvents.ONLINE_FRAMEWORK_LAUNCH_RESUME_OPTIONS, new
            {
                launch_resume_details,
                launch_resume_type
            });
        }

        /// <summary>
        /// notification_status is a bare int, so no enum limits the values a caller can send.
        /// </summary>
        protected void TrackOnlineFrameworkNotificationsStatus(int notification_status)
        {
            TrackEvent(TrackingEvents.ONLINE_FRAMEWORK_NOTIFICATIONS_STATUS, new
            {
                notification_status
            });
        }

        /// <summary>
        /// Counts and creative type are ints; the outcome is a CacheStatus value.
        /// </summary>
        protected void TrackGladsCacheRequestAdcachereq(int cached_count, int cached_creative_type, CacheStatus request_status)
        {
            TrackEvent(TrackingEvents.GLADS_CACHE_REQUEST_ADCACHEREQ, new
            {
                cached_count,
                cached_creative_type,
                request_status
            });
        }

        /// <summary>
        /// offline is typed int rather than bool, so any int value passes through unchanged.
        /// priority is also an int with no range check.
        /// </summary>
        protected void TrackPopUpLibDisplayCrmPopup(string action_id, int offline, string pointcut_arguments,
            string pointcut_id, string popup_id, PopupType popup_type, int priority)
        {
            TrackEvent(TrackingEvents.POP_UP_LIB_DISPLAY_CRM_POPUP, new
            {
                action_id,
                offline,
                pointcut_arguments,
                pointcut_id,
                popup_id,
                popup_type,
                priority
            });
        }

        /// <summary>
        /// Mixes free strings with three enums (AdType, AdsInteraction, Provider). The enums are
        /// placed in the payload as enum values, not converted to strings here.
        /// </summary>
        protected void TrackAdsManagerViewAds(string ad_request_uuid, AdType ad_type, AdsInteraction ads_interaction,
            string ads_location, string pointcut_identifier, Provider provider)
        {
            TrackEvent(TrackingEvents.ADSMANAGER_VIEW_ADS, new
            {
                ad_request_uuid,
                ad_type,
                ads_interaction,
                ads_location,
                pointcut_identifier,
                provider
            });
        }

        /// <summary>
        /// Carries 19 properties, the largest payload in this region. click_ts, client_ts and
        /// fingerprint are typed int, so a caller holding 64-bit timestamps must narrow them before
        /// calling.
        /// </summary>
        protected void TrackEcommPartnerInstallNotification(string campaign, int click_ts, int client_ts, string creative,
            string creative_name, int external_campaign_id, int fingerprint, string idfa, string ip_numeric, string os,
            string publisher, int retarget, string sub_publisher, string sub_publisher2, string sub_publisher3,
            string sub_publisher4, string sub_publisher5, string ua_country, string ua_install_country)
        {
            TrackEvent(TrackingEvents.ECOMM_PARTNER_INSTALL_NOTIFICATION, new
            {
                campaign,
                click_ts,
                client_ts,
                creative,
                creative_name,
                external_campaign_id,
                fingerprint,
                idfa,
                ip_numeric,
                os,
                publisher,
                retarget,
                sub_publisher,
                sub_publisher2,
                sub_publisher3,
                sub_publisher4,
                sub_publisher5,
                ua_country,
                ua_install_country
            });
        }

        /// <summary>
        /// Sizes and free space are floats, while installer_status is an int. The method does not
        /// check remaining_size against download_size.
        /// </summary>
        protected void TrackAndroidFrameworkGameInstallerStatus(float download_size, int installer_status,
            float remaining_size, float uncompressed_size, float user_space)
        {
            TrackEvent(TrackingEvents.ANDROID_FRAMEWORK_GAME_INSTALLER_STATUS, new
            {
                download_size,
                installer_status,
                remaining_size,
                uncompressed_size,
                user_space
            });
        }

        /// <summary>
        /// The five utm fields are strings and are sent in the same order as the parameters.
        /// </summary>
        protected void TrackGlotInstallReferral(string utm_campaign, string utm_content, string utm_medium,
            string utm_source, string utm_term)
        {
            TrackEvent(TrackingEvents.GLOT_INSTALL_REFERRAL, new
            {
                utm_campaign,
                utm_content,
                utm_medium,
                utm_source,
                utm_term
            });
        }

        /// <summary>
        /// connection_state and social_network are enums; userid is the account id as a string.
        /// </summary>
        protected void TrackSocialConnectToSocialNetwork(ConnectionState connection_state, SocialNetwork social_network,
            string userid)
        {
            TrackEvent(TrackingEvents.SOCIAL_CONNECT_TO_SOCIAL_NETWORK, new
            {
                connection_state,
                social_network,
                userid
            });
        }

        /// <summary>
        /// Takes the same fields as TrackGaiaGetCrmReward plus mercury_action and mercury_error, so
        /// it can record the action taken and any error message.
        /// </summary>
        protected void TrackGaiaMercuryGiftReward(string action_id, string description_message, string gift_bundle_content,
            MercuryAction mercury_action, string mercury_error, string pointcut_arguments, string pointcut_id,
            int reward_amount, string reward_name)
        {
            TrackEvent(TrackingEvents.GAIA_MERCURY_GIFT_REWARD, new
            {
                action_id,
                description_message,
                gift_bundle_content,
                mercury_action,
                mercury_error,
                pointcut_arguments,
                pointcut_id,
                reward_amount,
                reward_name
            });
        }

        /// <summary>
        /// Has exactly the same parameter list as TrackWrapperKidsAyceInteractions. Only the
        /// TrackingEvents value differs, so the caller chooses the event by which method it calls.
        /// </summary>
        protected void TrackWrapperAyceInteractions(InteractionType interaction_type, long purchase_id, int session_id,
            int time_spent, string wrapper_version)
        {
            TrackEvent(TrackingEvents.WRAPPER_AYCE_INTERACTIONS, new
            {
                interaction_type,
                purchase_id,
                session_id,
                time_spent,
                wrapper_version
            });
        }

        /// <summary>
        /// Sends one string under the property name robin.
        /// </summary>
        protected void TrackOnlineFrameworkRobinEvent(string robin)
        {
            TrackEvent(TrackingEvents.ONLINE_FRAMEWORK_ROBIN_EVENT, new
            {
                robin
            });
        }

        /// <summary>
        /// Each metric arrives as an average, max and min computed by the caller. The method does
        /// not check that min ≤ average ≤ max. entity and location say what was measured and where.
        /// </summary>
        protected void TrackMemoryPerformance(int active_go_average, int active_go_max, int active_go_min,
            float cpu_usage_average, float cpu_usage_max, float cpu_usage_min, Entity entity, int inactive_go_average,
            int inactive_go_max, int inactive_go_min, string location, float memory_average, float memory_max,
            float memory_min)
        {
            TrackEvent(TrackingEvents.MEMORY_PERFORMANCE, new
            {
                active_go_average,
                active_go_max,
                active_go_min,
                cpu_usage_average,
                cpu_usage_max,
                cpu_usage_min,
                entity,
                inactive_go_average,
                inactive_go_max,
                inactive_go_min,
                location,
                memory_average,
                memory_max,
                memory_min
            });
        }

        /// <summary>
        /// Has the same reward fields as TrackGaiaMercuryGiftReward, but without mercury_action and
        /// mercury_error.
        /// </summary>
        protected void TrackGaiaGetCrmReward(string action_id, string description_message, string gift_bundle_content,
            string pointcut_arguments, string pointcut_id, int reward_amount, string reward_name)
        {
            TrackEvent(TrackingEvents.GAIA_GET_CRM_REWARD, new
            {
                action_id,
                description_message,
                gift_bundle_content,
                pointcut_arguments,
                pointcut_id,
                reward_amount,
                reward_name
            });
        }

        /// <summary>
        /// time_between_sessions and time_spent are ints with whatever unit the caller uses; the
        /// crash and launch kinds are enums.
        /// </summary>
        protected void TrackGlotLaunchResume(int channel_id, CrashDetection crash_detection, LaunchType launch_type,
            int time_between_sessions, int time_spent)
        {
            TrackEvent(TrackingEvents.GLOT_LAUNCH_RESUME, new
            {
                channel_id,
                crash_detection,
                launch_type,
                time_between_sessions,
                time_spent
            });
        }

        /// <summary>
        /// Uses the same triplet layout as TrackMemoryPerformance but adds a total to each disk and
        /// bandwidth metric, which gives four floats per metric across 18 properties.
        /// </summary>
        protected void TrackDataPerformance(float disk_read_average, float disk_read_max, float disk_read_min,
            float disk_read_total, float disk_write_average, float disk_write_max, float disk_write_min,
            float disk_write_total, Entity entity, float in_bandwidth_average, float in_bandwidth_max,
            float in_bandwidth_min, float in_bandwidth_total, string location, float out_bandwidth_average,
            float out_bandwidth_max, float out_bandwidth_min, float out_bandwidth_total)
        {
            TrackEvent(TrackingEvents.DATA_PERFORMANCE, new
            {
                disk_read_average,
                disk_read_max,
                disk_read_min,
                disk_read_total,
                disk_write_average,
                disk_write_max,
                disk_write_min,
                disk_write_total,
                entity,
                in_bandwidth_average,
                in_bandwidth_max,
                in_bandwidth_min,
                in_bandwidth_total,
                location,
                out_bandwidth_average,
                out_bandwidth_max,
                out_bandwidth_min,
                out_bandwidth_total
            });
        }

        /// <summary>
        /// Sends the kids variant of TrackWrapperAyceInteractions. purchase_id is a long here,
        /// while session_id and time_spent are ints.
        /// </summary>
        protected void TrackWrapperKidsAyceInteractions(InteractionType interaction_type, long purchase_id, int session_id,
            int time_spent, string wrapper_version)
        {
            TrackEvent(TrackingEvents.WRAPPER_KIDS_AYCE_INTERACTIONS, new
            {
                interaction_type,
                purchase_id,
                session_id,
                time_spent,
                wrapper_version
            });
        }

        /// <summary>
        /// campaign_list is one string, so any list must already be joined into text by the caller.
        /// </summary>
        protected void TrackGaiaCrmConfigDownloaded(string campaign_list)
        {
            TrackEvent(TrackingEvents.GAIA_CRM_CONFIG_DOWNLOADED, new
            {
                campaign_list
            });
        }

        /// <summary>
        /// Each progress index and currency amount is its own int field, even when a caller has
        /// nothing to report for it and passes zero.
        /// </summary>
        protected void TrackProgression(string fed_id, int hard_currency_earned, int progress_index01,
            int progress_index02, int soft_currency1_earned, int soft_currency2_earned, int soft_currency3_earned)
        {
            TrackEvent(TrackingEvents.PROGRESSION, new
            {
                fed_id,
                hard_currency_earned,
                progress_index01,
                progress_index02,
                soft_currency1_earned,
                soft_currency2_earned,
                soft_currency3_earned
            });
        }

        /// <summary>
        /// Records a restore under backup_id and user; both are strings and are passed through
        /// without checks.
        /// </summary>
        protected void TrackPbtRestoreSeshatProgress(string backup_id, string user)
        {
            TrackEvent(TrackingEvents.PBT_RESTORE_SESHAT_PROGRESS, new
            {
                backup_id,
                user
            });
        }

        /// <summary>
        /// Sends old and new identifiers together so a change can be seen in one event. reinstall
        /// is an int rather than a bool.
        /// </summary>
        protected void TrackGlotUsersIdentifiersChanged(string idfa_new, string idfa_old, string idfv_new, string idfv_old,
            int reinstall)
        {
            TrackEvent(TrackingEvents.GLOT_USER_S_IDENTIFIERS_CHANGED, new
            {
                idfa_new,
                idfa_old,
                idfv_new,
                idfv_old,
                reinstall
            });
        }

        /// <summary>
        /// Every field except pointcut_name is a string, including quantity, success and
        /// first_time. Callers must format numbers and flags as text before calling.
        /// </summary>
        protected void TrackGaiaCrmPointcutEvent(string first_time, string item, string level, string mission,
            PointcutName pointcut_name, string popup_id, string quantity, string resumed, string section, string store,
            string success, string trophy)
        {
            TrackEvent(TrackingEvents.GAIA_CRM_POINTCUT_EVENT, new
            {
                first_time,
                item,
                level,
                mission,
                pointcut_name,
                popup_id,
                quantity,
                resumed,
                section,
                store,
                success,
                trophy
            });
        }

        /// <summary>
        /// Sends an error id and its message as they are.
        /// </summary>
        protected void TrackEtsErrors(int error_id, string error_msg)
        {
            TrackEvent(TrackingEvents.ETS_ERRORS, new
            {
                error_id,
                error_msg
            });
        }

        /// <summary>
        /// time_from_dld and time_from_req are floats measured by the caller; glads_error_reason is
        /// a DisplayReason value.
        /// </summary>
        protected void TrackGladsDisplayAdsFailed(string ad_request_uuid, string ads_location,
            DisplayReason glads_error_reason, float time_from_dld, float time_from_req)
        {
            TrackEvent(TrackingEvents.GLADS_DISPLAY_ADS_FAILED, new
            {
                ad_request_uuid,
                ads_location,
                glads_error_reason,
                time_from_dld,
                time_from_req
            });
        }

        /// <summary>
        /// volume_level is an int with no range check, and the Timing value says when it was
        /// sampled.
        /// </summary>
        protected void TrackGladsVolumeOnAds(int volume_level, Timing volume_record_point)
        {
            TrackEvent(TrackingEvents.GLADS_VOLUME_ON_ADS, new
            {
                volume_level,
                volume_record_point
            });
        }

        /// <summary>
        /// tle_event_version is an int and is sent with the event id and status, so a caller can
        /// tell apart versions of the same event.
        /// </summary>
        protected void TrackCelibTimeLimitedEventsActions(TleActions tle_actions, string tle_event_id,
            TleEventStatus tle_event_status, int tle_event_version)
        {
            TrackEvent(TrackingEvents.CELIB_TIME_LIMITED_EVENTS_ACTIONS, new
            {
                tle_actions,
                tle_event_id,
                tle_event_status,
                tle_event_version
            });
        }

        /// <summary>
        /// Adds the cached ad id, gdid and an IgnoreCacheReason to the usual request uuid and
        /// location.
        /// </summary>
        protected void TrackAdsAgencyServerTagSentAdsertagsent(string ad_request_uuid, string ads_location,
            string cached_ad_id, int campaign_id, int creative_id, string gdid, IgnoreCacheReason ignore_cache_reason)
        {
            TrackEvent(TrackingEvents.ADS_AGENCY_SERVER_TAG_SENT_ADSERTAGSENT, new
            {
                ad_request_uuid,
                ads_location,
                cached_ad_id,
                campaign_id,
                creative_id,
                gdid,
                ignore_cache_reason
            });
        }

        /// <summary>
        /// Sends the request uuid, location and gdid; the same three strings also appear in
        /// TrackAdsAgencyServerTagSentAdsertagsent.
        /// </summary>
        protected void TrackAdsAgencyServerRequestAdserreq(string ad_request_uuid, string ads_location, string gdid)
        {
            TrackEvent(TrackingEvents.ADS_AGENCY_SERVER_REQUEST_ADSERREQ, new
            {
                ad_request_uuid,
                ads_location,
                gdid
            });
        }

        /// <summary>
        /// All three app codes are strings, passed through unchanged.
        /// </summary>
        protected void TrackGlotAppDetails(string download_code, string igp_code, string injected_igp)
        {
            TrackEvent(TrackingEvents.GLOT_APP_DETAILS, new
            {
                download_code,
                igp_code,
                injected_igp
            });
        }

        /// <summary>
        /// cached_ad_id matches the field of the same name in the server-tag event.
        /// </summary>
        protected void TrackGladsStartAdLoadingAdclistadow(string ad_request_uuid, string ads_location,
            string cached_ad_id)
        {
            TrackEvent(TrackingEvents.GLADS_START_AD_LOADING_ADCLISTADOW, new
            {
                ad_request_uuid,
                ads_location,
                cached_ad_id
            });
        }

        /// <summary>
        /// Every error field is a string, including the revision.
        /// </summary>
        protected void TrackGlotErrors(string error_reason, string error_tracker_id, string event_or_package_uuid,
            string glot_revision)
        {
            TrackEvent(TrackingEvents.GLOT_ERRORS, new
            {
                error_reason,
                error_tracker_id,
                event_or_package_uuid,
                glot_revision
            });
        }

        /// <summary>
        /// host_game and promoted_game sit beside the popup and pointcut fields; click_type is an
        /// enum, while click_type_redirection is free text.
        /// </summary>
        protected void TrackPopUpLibCrmCrossPromoInstall(string action_id, ClickType click_type,
            string click_type_redirection, string host_game, string pointcut_arguments, string pointcut_id,
            string popup_id, PopupType popup_type, string promoted_game)
        {
            TrackEvent(TrackingEvents.POP_UP_LIB_CRM_CROSS_PROMO_INSTALL, new
            {
                action_id,
                click_type,
                click_type_redirection,
                host_game,
                pointcut_arguments,
                pointcut_id,
                popup_id,
                popup_type,
                promoted_game
            });
        }

        /// <summary>
        /// Sends one string under the property name dim_info.
        /// </summary>
        protected void TrackOnlineFrameworkZoroEvent(string dim_info)
        {
            TrackEvent(TrackingEvents.ONLINE_FRAMEWORK_ZORO_EVENT, new
            {
                dim_info
            });
        }

        #endregion Metronome

        #region Server Tracking

        /// <summary>
        /// Caches the client id, turns server tracking off in the editor, and hooks round start and
        /// end to the gameplay session. If no session component exists when this runs, no round
        /// callbacks are subscribed by this call.
        /// </summary>
        protected void OnStartServer()
        {
            serverClientId = GameApplication.Instance.ClientId;

            if (MainLoop.IsEditor)
            {
                // This method only ever sets the flag to true. In the editor both TrackServerEvent
                // overloads then drop every event.
                DisableServerTracking = true;
            }

            if (gameplay != null)
            {
                // Round start is tied to OnSessionCompletedStartSequence, so per-round handlers
                // are added only once the start sequence has finished, not when the session is
                // created.
                gameplay.OnSessionFinished += RoundEndedEvent;
                gameplay.OnSessionCompletedStartSequence += RoundStartedEvent;
            }
        }

        protected void OnStopServer()
        {
            // Removes the two session callbacks with the same method groups. The gameplay getter
            // looks the session up again if the cached one was destroyed, so the -= runs on
            // whichever session is current now.
            if (gameplay != null)
            {
                gameplay.OnSessionFinished -= RoundEndedEvent;
                gameplay.OnSessionCompletedStartSequence -= RoundStartedEvent;
            }
        }

        protected void StartTransactionServer()
        {
            // Subscribes the three reward chest handlers. StopTransactionServer removes the same
            // three with matching event keys and delegates, so calls to the two methods should
            // come in pairs.
            World.AddHandler<RewardChestCurrencyOpenedArgs>(RewardChestCurrencyOpenedEvent, OnRewardChestCurrencyOpened);
            World.AddHandler<RewardChestItemsOpenedArgs>(RewardChestItemsOpenedEvent, OnRewardChestItemsOpened);
            World.AddHandler<RewardChestSkippedArgs>(RewardChestSkippedEvent, OnRewardChestTimerSkipped);
        }

        protected void StopTransactionServer()
        {
            // Each removal uses the same event key and handler as the matching AddHandler in
            // StartTransactionServer.
            World.RemoveHandler<RewardChestCurrencyOpenedArgs>(RewardChestCurrencyOpenedEvent,
                OnRewardChestCurrencyOpened);
            World.RemoveHandler<RewardChestItemsOpenedArgs>(RewardChestItemsOpenedEvent, OnRewardChestItemsOpened);
            World.RemoveHandler<RewardChestSkippedArgs>(RewardChestSkippedEvent, OnRewardChestTimerSkipped);
        }

        /// <summary>
        /// Both overrides only forward to the base class, so profile registration behaves exactly
        /// as the base class defines it.
        /// </summary>
        protected override void RegisterProfileOnServer(ProfileComponent clientProfile)
        {
            base.RegisterProfileOnServer(clientProfile);
        }

        protected override void UnregisterProfileOnServer(ProfileComponent clientProfile)
        {
            base.UnregisterProfileOnServer(clientProfile);
        }

        /// <summary>
        /// Casts the enum to uint for the base class. Both overloads end in the same base call, so
        /// a TrackingEvents value and a ServerEvents value with the same number reach the base as
        /// the same id.
        /// </summary>
        protected void TrackServerEvent(TrackingEvents e, object data)
        {
            if (!DisableServerTracking)
            {
                base.TrackServerEvent((uint)e, data);
            }
        }

        /// <summary>
        /// Applies the same DisableServerTracking check as the TrackingEvents overload.
        /// </summary>
        protected void TrackServerEvent(ServerEvents e, object data)
        {
            if (!DisableServerTracking)
            {
                base.TrackServerEvent((uint)e, data);
            }
        }

        /// <summary>
        /// Calls the base immediate path with false as its third argument. Unlike the two overloads
        /// above, it does not check DisableServerTracking itself.
        /// </summary>
        protected void TrackServerEventImmediately(TrackingEvents e, object data)
        {
            base.TrackServerEventImmediately((uint)e, data, false);
        }

        /// <summary>
        /// Backing field for the gameplay property; read it only through that property so that
        /// destroyed components are looked up again.
        /// </summary>
        private GameplaySessionComponent _gameplay;

        /// <summary>
        /// The session component is looked up lazily and cached on first successful lookup. A null
        /// result is not cached, so the lookup is retried on each access until it succeeds; nor is a
        /// session gone with its level.
        /// </summary>
        private GameplaySessionComponent gameplay
        {
            get
            {
                if (_gameplay == null || _gameplay.Destroyed)
                {
                    _gameplay = World.GetGlobalComponent<GameplaySessionComponent>();
                }

                return _gameplay;
            }
        }

        /// <summary>
        /// Runs when the session start sequence completes. It subscribes the per-round world
        /// handlers, then sends the round-start event with the hazard ring end index and round id
        /// of the current session.
        /// </summary>
        private void RoundStartedEvent()
        {
            // Three handlers share WeaponShootEventArgs and are told apart by their event keys:
            // ShotWeapon, ProjectileHit and WeaponAbilityHit.
            World.AddHandler<WeaponDroppedArgs>(WeaponDropped, OnWeaponDropped);
            World.AddHandler<WeaponShootEventArgs>(ShotWeapon, OnShotFired);
            World.AddHandler<WeaponShootEventArgs>(ProjectileHit, OnShotHit);
            World.AddHandler<WeaponShootEventArgs>(WeaponAbilityHit, OnAbilityDamageDealt);
            World.AddHandler<ChestOpenCombatEventArgs>(OpenedChest, OnChestOpened);
            World.AddHandler<OrbCollectedEventArgs>(OrbCollectedEvent, OnUpgradeOrbFound);
            World.AddHandler<Weapon.CollectedEventArgs>(Weapon.CollectedEvent, OnWeaponCollected);
            World.AddHandler<SpectatorItemUsedArgs>(SpectatorActionEvent, OnSpectatorAction);
            World.AddHandler<SpectatorActionDamageDoneArgs>(SpectatorActionDamageDoneEvent, OnSpectatorActionDamageDone);
            World.AddHandler<RoundEntrySpectatorEventArgs>(SpectatorEntered, OnSpectatorRoundEntry);
            World.AddHandler<RoundEntryCombatantEventArgs>(CombatantEntered, OnCombatantRoundEntry);
            World.AddHandler<PlayerDeathArgs>(PlayerDeathEvent, PlayerDied);
            World.AddHandler<GhostFollowedPlayerArgs>(ghostFollowedPlayerEvent, OnGhostFollow);
            World.AddHandler<RingOfDeathDamageArgs>(RingOfDeathDamageEvent, OnRingOfDeathDamage);
            World.AddHandler<UpgradedItemArgs>(UpgradeItemEvent, OnUpgradeItem);
            World.AddHandler<RoundResults>(RoundResultsEvent, OnRoundResults);
            World.AddHandler<Ability.ActivatedEventArgs>(Ability.ActivatedEvent, OnAbilityUsed);

            // Sent only after the handlers are in place, under ServerEventGroup.COMBAT; the same
            // group is used for the round-end event.
            TrackGsRoundStart(ServerEventGroup.COMBAT, gameplay.hazardRingEndIndex, gameplay.RoundId);
        }

        /// <summary>
        /// Runs on OnSessionFinished. It reads the top three ranks, writes performance stats, sends
        /// the round-end event, disconnects each tracked player, then removes the per-round
        /// handlers.
        /// </summary>
        private void RoundEndedEvent()
        {
            // ranks[0] is read without a length or null check, so GetPlayerRanks must return at
            // least one non-null entry here.
            var ranks = gameplay.GetPlayerRanks(3);

            var rank1Id = ranks[0].fedId;
            // A missing or null lower rank falls back to the rank above it. With two entries,
            // rank2Id is ranks[1].fedId and rank3Id copies it; with one entry, rank2Id and rank3Id
            // both equal rank1Id.
            var rank2Id = ranks.Length > 1 && ranks[1] != null ? ranks[1].fedId : rank1Id;
            var rank3Id = ranks.Length > 2 && ranks[2] != null ? ranks[2].fedId : rank2Id;

            // Writes performance stats under the label "Round Ended" before the round-end event is
            // sent.
            WritePerfStats("Round Ended");
            TrackGsRoundEnd(ServerEventGroup.COMBAT, rank1Id, gameplay.RoundId, rank2Id, rank3Id);

            // Select maps each record to its Player, and OfType<Player> drops nulls and objects of
            // other types. Only non-null Player instances are passed to DisconnectPlayer.
            foreach (var listener in gameplay.PlayerRecords.Values.Select(x => x.Player).OfType<Player>())
            {
                DisconnectPlayer(listener);
            }

            // Removes per-round handlers added in RoundStartedEvent, each with the same event key
            // and delegate used to add it, so the order here does not need to match the order they
            // were added in.
            World.RemoveHandler<WeaponDroppedArgs>(WeaponDropped, OnWeaponDropped);
            World.RemoveHandler<WeaponShootEventArgs>(ShotWeapon, OnShotFired);
            World.RemoveHandler<WeaponShootEventArgs>(ProjectileHit, OnShotHit);
            World.RemoveHandler<ChestOpenCombatEventArgs>(OpenedChest, OnChestOpened);
            World.RemoveHandler<Weapon.CollectedEventArgs>(Weapon.CollectedEvent, OnWeaponCollected);
            World.RemoveHandler<OrbCollectedEventArgs>(OrbCollectedEvent, OnUpgradeOrbFound);
            World.RemoveHandler<WeaponShootEventArgs>(WeaponAbilityHit, OnAbilityDamageDealt);
            World.RemoveHandler<SpectatorItemUsedArgs>(SpectatorActionEvent, OnSpectatorAction);
            World.RemoveHandler<SpectatorActionDamageDoneArgs>(SpectatorActionDamageDoneEvent,
                OnSpectatorActionDamageDone);
            World.RemoveHandler<RoundEntrySpectatorEventArgs>(SpectatorEntered, OnSpectatorRoundEntry);
            World.RemoveHandler<RoundEntryCombatantEventArgs>(CombatantEntered, OnCombatantRoundEntry);
            World.RemoveHandler<PlayerDeathArgs>(PlayerDeathEvent, PlayerDied);
            World.RemoveHandler<GhostFollowedPlayerArgs>(ghostFollowedPlayerEvent, OnGhostFollow);
            World.RemoveHandler<RingOfDeathDamageArgs>(RingOfDeathDamageEvent, OnRingOfDeathDamage);
            World.RemoveHandler<UpgradedItemArgs>(UpgradeItemEvent, OnUpgradeItem);
            World.RemoveHandler<Ability.ActivatedEventArgs>(Ability.ActivatedEvent, OnAbilityUsed);
        }

        #endregion Server Tracking
    }
}
