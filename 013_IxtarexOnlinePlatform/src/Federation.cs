/*
 * Connects a client to an online back end. It resolves a datacenter and its configuration, finds
 * each service's URL, and sends HTTP requests with retry decisions. The usual path is
 * LocateService, which caches one shared lookup per service. That lookup reads the URL either from
 * the configuration or from a Discovery "locate" request. Loading the configuration first runs
 * LoadDataCenter, which may call ListDatacenters when no datacenter is set. Every request goes
 * through SendRequest to the RequestHandler built with this object as its response inspector, so
 * Inspect decides retries. Shared config and locate runs use the federation's own cancellation
 * source. The JSON settings and converter at the end are installed process-wide by the static
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Ixtarex.Util;
using Ixtarex.Collections;
using Newtonsoft.Json;

namespace Ixtarex.OnlinePlatform
{
    /// <summary>
    /// Passes itself to the RequestHandler it builds as the inspector for responses, so
    /// GetInitialState and Inspect below shape how every request is retried or ended.
    /// </summary>
    public class Federation : IDisposable, IResponseInspector
    {
        /// <summary>
        /// Per-request flags created by GetInitialState. Each flag lets Inspect drop the cached
        /// service URL once and reset the session token once; repeated failures after that only
        /// retry or abort.
        /// </summary>
        public class FedRetryInspectorState : ResponseInspectorState
        {
            internal bool ServiceRefreshed = false;
            internal bool TokenRefreshed = false;
        }

        /// <summary>
        /// Backing field for DatacenterName. It stays null or empty until the constructor or
        /// LoadDataCenter gives it a value.
        /// </summary>
        private string datacenterName; 

        private int requestRetryCount;

        /// <summary>
        /// Runs once per process before the type is first used. It replaces the global
        /// JsonConvert.DefaultSettings and the ServicePointManager certificate callback, so it
        /// affects all code in the process that relies on either.
        /// </summary>
        static Federation()
        {
            // A method group, so every default serializer asks GetFederationJsonSerializerSettings
            // and receives the same lazily built settings instance.
            JsonConvert.DefaultSettings = GetFederationJsonSerializerSettings;
            // The callback installed here accepts a server certificate only when SslPolicyErrors
            // is None.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptAllCertificatesPlease);
        }

        private RequestHandler requestHandler;

        public enum Protocol { Unspecified, HTTP, HTTPS }

        static FederationJsonSerializerSettings federationJsonSerializerSettings;

        /// <summary>
        /// CancellAllRequests cancels this source and replaces it; Dispose cancels and disposes it.
        /// Shared config and locate runs are tied to this token rather than to any caller's token.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Holds one SharedTask per service with the resolved URL. An entry stays until
        /// DropCachedService removes it, and after that the next LocateService resolves the URL
        /// again.
        /// </summary>
        private ConcurrentDictionary<string, SharedTask<string>> ServicesCache { get; set; } = new ConcurrentDictionary<string, SharedTask<string>>();

        /// <summary>
        /// When false, LoadDataCenter still fetches the list but never sets DatacenterName.
        /// LoadConfig then builds its path with whatever name is already set.
        /// </summary>
        public bool UseDefaultDatacenter { get; set; } = true;
        /// <summary>
        /// Used as a set of in-flight requests; the bool value is never read. OnRequestStarted adds
        /// a request and OnRequestEnded removes it.
        /// </summary>
        private ConcurrentDictionary<FedRequestMessage, bool> PendingRequest { get; set; } = new ConcurrentDictionary<FedRequestMessage, bool>();

        /// <summary>
        /// Lets every concurrent GetConfig caller share a single LoadConfigShared run.
        /// </summary>
        private SharedTask<Configuration> loadConfig = new SharedTask<Configuration>(true);
        /// <summary>
        /// One Service instance per requested type, created on first use by GetService.
        /// </summary>
        private ConcurrentDictionary<Type, Service> services = new ConcurrentDictionary<Type, Service>();

        public event Action<object, Configuration> ConfigurationReceived;
        protected virtual void OnConfigurationReceived(Configuration configuration)
        {
            ConfigurationReceived?.Invoke(this, configuration);
        }

        public event Action<object, Datacenters> DatacentersReceived;
        protected virtual void OnDatacentersReceived(Datacenters datacenters)
        {
            DatacentersReceived?.Invoke(this, datacenters);
        }

        public event Action<object, string> DatacenterChanged;
        protected virtual void OnDatacenterChanged(string newDatacenterName)
        {
            DatacenterChanged?.Invoke(this, newDatacenterName);
        }

        public string ClientId { get; set; }


        /// <summary>
        /// The setter logs and raises DatacenterChanged only when the value actually changes.
        /// Passing a null datacenter to the constructor while the field is still null therefore
        /// raises nothing.
        /// </summary>
        public string DatacenterName
        {
            get
            {
                return datacenterName;
            }
            private set
            {
                if (datacenterName != value)
                {
                    datacenterName = value;
                    Log.Info("Setting datacenter to :" + datacenterName);

                    OnDatacenterChanged(datacenterName);
                }

            }
        }
        public int DefaultTimeoutMS { get; set; }
        public string EnvironmentSwitcher { get; set; }
        public Protocol DefaultProtocol { get; set; }

        public event EventHandler<FedRequestMessage> RequestStarted;
        public event EventHandler<FedRequestMessage> RequestEnded;

        /// <summary>
        /// Throws ArgumentNullException for a null or empty clientId or environmentSwitcher. A null
        /// datacenter is allowed and leaves the choice to the first LoadDataCenter. The HTTP
        /// pipeline is built last, once every setting it reads is assigned.
        /// </summary>
        public Federation
            (
                string clientId,
                string environmentSwitcher,
                string datacenter = null,
                int defaultTimeoutMS = 300000,
                int defaultRequestRetryCount = 3,
                Protocol defaultProtocol = Protocol.Unspecified
            )
        {
            if (string.IsNullOrEmpty(clientId)) { throw new ArgumentNullException(nameof(clientId)); }
            if (string.IsNullOrEmpty(environmentSwitcher)) { throw new ArgumentNullException(nameof(environmentSwitcher)); }

            ClientId = clientId;
            DatacenterName = datacenter;
            RequestRetryCount = defaultRequestRetryCount;
            DefaultTimeoutMS = defaultTimeoutMS;
            EnvironmentSwitcher = environmentSwitcher;
            DefaultProtocol = defaultProtocol;
            CreateRequestHandler();
        }

        /// <summary>
        /// Returns true only when sslPolicyErrors is None, so certificates with chain, name or
        /// availability errors are rejected.
        /// </summary>
        public static bool AcceptAllCertificatesPlease(object sender, X509Certificate certificate,
            X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        public int RequestRetryCount
        {
            get
            {
                return requestRetryCount;
            }

            set
            {
                requestRetryCount = value;
            }
        }

        public int PendingRequestCount { get { return PendingRequest.Count; } }
        /// <summary>
        /// Scans a snapshot of the pending requests and matches sessions by reference. Requests
        /// without a session are counted only when session is null.
        /// </summary>
        public int PendingRequestCountForSession(Session session)
        {
            return PendingRequest.Count((request) => { return ReferenceEquals(request.Key.Session, session); });
        }

        /// <summary>
        /// Cancels the current token source and installs a fresh one. SendRequest links only the
        /// session and caller tokens, so this reaches requests through the shared config and locate
        /// runs that use the federation token. Loads started later use the new source.
        /// </summary>
        public void CancellAllRequests()
        {
            Log.Debug(nameof(CancellAllRequests));
            MoreAsync.CancelAndRenew(ref cancellationTokenSource);

        }
        /// <summary>
        /// Cancels the token source and disposes it, then disposes the request handler. The null
        /// check allows the source to be absent without throwing.
        /// </summary>
        public void Dispose()
        {
            Log.Debug("Disposing federation");
            if (cancellationTokenSource != null)
                MoreAsync.CancelAndDispose(ref cancellationTokenSource);

            requestHandler.Dispose();
        }

        /// <summary>
        /// Builds the settings on first call and returns the same instance afterwards.
        /// </summary>
        private static FederationJsonSerializerSettings GetFederationJsonSerializerSettings()
        {
            if (federationJsonSerializerSettings == null)
            {
                federationJsonSerializerSettings = new FederationJsonSerializerSettings();
            }

            return federationJsonSerializerSettings;
        }

        /// <summary>
        /// Open a session for a Player
        /// </summary>
        /// <param name="credential">The credentials to use for this session (User Login)</param>
        /// <param name="password">The password associated with the login credentials</param>
        /// <param name="deviceId">The unique identifier for this device</param>
        /// <param name="deviceArgs">Device arguments</param>
        /// <param name="initialScopes">Optional initial scopes to authenticate with</param>
        /// <param name="ct">Optional cancellation token</param>
        public Task<Session> OpenSession(Credential credential, string password, string deviceId,
            IReadOnlyDictionary<string, object> deviceArgs = null, List<string> initialScopes = null, CancellationToken ct = default(CancellationToken))
        {
            return Session.GetSession(this, credential, password, deviceId, deviceArgs, initialScopes, ct);
        }

        /// <summary>
        /// Open a session for a total of 3 parties : 
        /// <para> the developer / client to open the session</para>
        /// <para> the authenticated user to properly assert the ixtarex id of the authenticated user</para>
        /// <para> the user being represented to effectively store datas for this player</para>
        /// Upon authentication, the second player (user)'s ixtarexId will be asserted.
        /// The user's ixtarexId will always be available from the returned session under the <see cref="Session.ForUserIxtarexId"/> property
        /// This function is mostly meant for server developpers, dealing with multiple users, but only holding a single user session for authenticating the requests
        /// against a given set of endpoints
        /// </summary>
        public Task<SessionForUser> OpenSessionForUser(Credential credential, string password, Credential forUserCredential , string deviceId = null,
        IReadOnlyDictionary<string, object> deviceArgs = null, List<string> initialScopes = null, CancellationToken ct = default(CancellationToken))
        {
            return SessionForUser.GetSessionForUser(this, credential, password, forUserCredential, deviceId, deviceArgs, initialScopes, ct);
        }

        /// <summary>
        /// Uses ResponseContentRead, so the body is buffered before the response is returned.
        /// </summary>
        public async Task<HttpResponseMessage> SendRequest(FedRequestMessage requestMessage, CancellationToken ct, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            return await SendRequest(requestMessage, HttpCompletionOption.ResponseContentRead, ct, file, member, line);
        }

        /// <summary>
        /// Wraps one send with logging, pending-request tracking and error mapping.
        /// OnlineRequestFailedException and UpgradeRequiredException pass through unchanged.
        /// Cancellation caused by ct is rethrown as is. Cancellation from any other source, such as
        /// the session token or a handler timeout, becomes OnlineRequestTimeout. Every other
        /// exception is wrapped in OnlineRequestFailedException with the original as the inner
        /// exception.
        /// </summary>
        public async Task<HttpResponseMessage> SendRequest(FedRequestMessage requestMessage, HttpCompletionOption option, CancellationToken ct, [CallerFilePath] string file = "", [CallerMemberName] string member = "", [CallerLineNumber] int line = 0)
        {
            HttpResponseMessage response = null;
            try
            {

                // A request with no session links only ct, so only the caller can cancel it
                // through this token.
                using (var linkedTokenSource = CancellationTokenSource.CreateLinkedTokenSource(requestMessage.Session?.CancellationToken ?? CancellationToken.None, ct))
                {
                    Log.Info(string.Format("[{0}] Send http request: [{1}]/{2} with parameters {3}\n",
                    requestMessage?.Session?.Credential,
                    requestMessage?.Service,
                    requestMessage?.Path,
                    requestMessage?.Parameters?.ToString()),
                        file: file, member: member, line: line);

                    // Records the request as pending and raises RequestStarted synchronously
                    // before the send.
                    OnRequestStarted(requestMessage);

                    try
                    {
                        response = await requestHandler.SendAsync(requestMessage, option, linkedTokenSource.Token);
                    }
                    catch (OnlineRequestFailedException e)
                    {
                        Log.Error(string.Format("[{0}] SendRequest failed: [{1}]/{2} with parameters {3}",
                        requestMessage?.Session?.Credential,
                        requestMessage?.Service,
                        requestMessage?.Path,
                        requestMessage?.Parameters?.ToString()),
                            e: e, file: file, member: member, line: line);
                        throw;
                    }
                    catch (Exception e)
                    {
                        if (e is UpgradeRequiredException || e is UpgradeRequiredException)
                        {
                            throw;
                        }
                        if (e is OperationCanceledException)
                        {
                            Log.Error(String.Format("[{0}] SendRequest cancelled: [{1}]/{2}", requestMessage?.Session?.Credential, requestMessage?.Service, requestMessage?.Path), file: file, member: member, line: line);
                            // This distinguishes the caller's own cancellation, which propagates
                            // unchanged, from every other cancellation, which callers receive as a
                            // timeout.
                            if (ct.IsCancellationRequested)
                                throw;
                            else
                            throw new OnlineRequestTimeout(String.Format("[{0}] SendRequest cancelled: [{1}]/{2}", 
                            requestMessage?.Session?.Credential, 
                            requestMessage?.Service, 
                            requestMessage?.Path),
                            null,
                            requestMessage,
                            e);
                        }
                        Log.Error(String.Format("[{0}] SendRequest failed: [{1}]/{2} with parameters {3}", requestMessage?.Session?.Credential, requestMessage?.Service, requestMessage?.Path, requestMessage?.Parameters?.ToString()), e: e, file: file, member: member, line: line);
                        throw new OnlineRequestFailedException(String.Format("[{0}] SendRequest failed: [{1}]/{2} with parameters {3}", requestMessage?.Session?.Credential, requestMessage?.Service, requestMessage?.Path, requestMessage?.Parameters?.ToString()), null, requestMessage, e);
                    }

                    // A response can arrive just as the session or caller token is cancelled. This
                    // check makes that case fail instead of returning the response.
                    linkedTokenSource.Token.ThrowIfCancellationRequested(requestMessage);

                    Log.Info(String.Format("[{0}] Receive http response: {1}", requestMessage.Session?.Credential, response), file: file, member: member, line: line);

                    // The status check takes the request and caller details. CheckIfUserExists
                    // depends on a 404 surfacing here as OnlineRequestFailedException.
                    response.EnsureSuccessStatusCode(requestMessage, file, member, line);

                    return response;
                }
            }
            finally
            {
                // Runs even when the linked token source could not be created. In that case no
                // request was added, and TryRemove simply finds nothing.
                OnRequestEnded(requestMessage);
            }
        }

        /// <summary>
        /// The pending entry is added before RequestStarted runs, so handlers already see the
        /// request counted.
        /// </summary>
        protected void OnRequestStarted(FedRequestMessage request)
        {
            PendingRequest.TryAdd(request, true);
            RequestStarted?.Invoke(this, request);
        }
        /// <summary>
        /// The out value is discarded, and removing a request that is absent does nothing.
        /// </summary>
        protected void OnRequestEnded(FedRequestMessage request)
        {
            PendingRequest.TryRemove(request, out bool b);
            RequestEnded?.Invoke(this, request);

        }

        /// <summary>
        /// Delete a service url from the cache
        /// </summary>
        /// <param name="service">Service.</param>
        internal void DropCachedService(OnlineService service)
        {
            // The default OnlineService never has a cache entry, so it is ignored.
            if (service == default(OnlineService))
            {
                return;
            }

            // The next LocateService for this service creates a new SharedTask and resolves the
            // URL again.
            ServicesCache.TryRemove(service, out SharedTask<string> taskValue);
        }

        public async Task<Configuration.ConfigStatus> GetEveStatus(CancellationToken ct)
        {
            // Goes through the shared GetConfig, so it costs a network load only when no
            // configuration run is cached.
            return (await GetConfig(ct)).Status;
        }


        /// <summary>
        /// Loads the federation config. Using this wrapper to be able to merge multiple calls
        /// </summary>
        public async Task<Configuration> GetConfig(CancellationToken ct)
        {
            // DefaultTimeoutMS bounds each caller's wait, on top of whatever limit the caller's
            // token sets.
            using (var cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(ct))
            {
                cancellationToken.CancelAfter(new AsyncTimeout(DefaultTimeoutMS));
                // Concurrent callers share one loadConfig run, which runs on the federation's own
                // token with its own timeout. WithCancellation lets each caller stop waiting on
                // its own token.
                return await loadConfig.RunTask(() => LoadConfigShared()).WithCancellation(true, cancellationToken.Token);
            }
        }

        /// <summary>
        /// Runs on the federation token instead of any caller's, so one caller giving up does not
        /// cancel the load for the others. It also applies its own DefaultTimeoutMS; the default of
        /// 300000 ms is five minutes.
        /// </summary>
        private async Task<Configuration> LoadConfigShared()
        {
            using (var loadToken = CancellationTokenSource.CreateLinkedTokenSource(cancellationTokenSource.Token))
            {
                loadToken.CancelAfter(new AsyncTimeout(DefaultTimeoutMS));
                return await LoadConfig(loadToken.Token);
            }
        }

        /// <summary>
        /// Tries GetConfig once and swallows any failure. It then waits for the next
        /// ConfigurationReceived, which is raised by any later successful LoadConfig. The wait has
        /// no timeout of its own; only ct ends it. If ct is already cancelled, the registration
        /// fires at once and the method throws a cancellation.
        /// </summary>
        public async Task<Configuration> WaitForConfig(CancellationToken ct)
        {
            try
            {
                return await GetConfig(ct);
            }
            catch { }

            var tcs = new TaskCompletionSource<Configuration>();
            Action<Object, Configuration> handler = (sender, congiration) => { tcs.TrySetResult(congiration); };
            using (var cancelReg = ct.Register(() => { tcs.TrySetCanceled(); }))
            {
                try
                {
                    ConfigurationReceived += handler;
                    return await tcs.Task;
                }
                finally
                {
                    ConfigurationReceived -= handler;
                }
            }
        }

        /// <summary>
        /// Loads the config and datacenter for the client id, downloads the datacenter list, stores the list of services in the config ,and updates the DatacenterName
        /// </summary>
        internal async Task<Configuration> LoadConfig(CancellationToken ct)
        {
            // The outer catch logs a general hint only for IOnlineRequestException and rethrows. A
            // 404 therefore logs both the inner not-found hint and this one.
            try
            {
                //need to make sure we have a datacenter name first
                await LoadDataCenter(ct);
                ct.ThrowIfCancellationRequested();
                Log.Debug("LoadConfig for " + ClientId + " on " + DatacenterName);
                // For a client "c1" on datacenter "eu" this builds
                // "config/c1/datacenters/eu/urls".
                string relativeUri = "config/" + ClientId + "/datacenters/" + DatacenterName + "/urls";
                //we use federation to download its own list of services
                using (var configRequest = new FedRequestMessage(OnlineService.EnvironmentSwitcher, relativeUri, DatacenterName, ClientId))
                {
                    try
                    {
                        // LocateServiceTask answers the EnvironmentSwitcher service straight from
                        // the EnvironmentSwitcher string. Sending this request therefore never
                        // calls back into GetConfig.
                        var httpResponse = await SendRequest(configRequest, ct);
                        ct.ThrowIfCancellationRequested();
                        var json = await httpResponse.Content.ReadAsStringAsync();
                        ct.ThrowIfCancellationRequested();
                        Log.Debug("Received config: " + json);
                        Configuration config = new Configuration(json);
                        // The event is raised before the configuration is returned, and
                        // WaitForConfig depends on it to wake its waiters.
                        OnConfigurationReceived(config);
                        return config;
                    }
                    catch (OnlineRequestFailedException e)
                    {
                        Log.ErrorWhen(e.Response?.StatusCode == HttpStatusCode.NotFound, "Configuration not found for client id " + ClientId + " on datacenter " + DatacenterName + ". Check the datacenter name and try again.");
                        throw;
                    }

                }
            }
            catch (Exception e)
            {
                Log.ErrorWhen(e is IOnlineRequestException, "Failed to load configuration for client id " + ClientId + " on datacenter " + DatacenterName + ".. Check the datacenter name and try again.");
                throw;
            }
        }

        /// <summary>
        /// Sends country and override_ip_geolocalisation as request parameters. A 403 adds a hint
        /// that the client id is wrong before the exception is rethrown.
        /// </summary>
        public async Task<Datacenters> ListDatacenters(string clientId, string country = null, string overrideIpGeolocalisation = null, CancellationToken ct = default(CancellationToken))
        {

            HttpResponseMessage response = null;
            string relativeUri = "config/" + clientId + "/datacenters";
            // During LoadDataCenter, DatacenterName is still blank when this request is built.
            using (var datacenterRequest = new FedRequestMessage(OnlineService.EnvironmentSwitcher, relativeUri, DatacenterName, ClientId))
            {
                datacenterRequest.Parameters.TryAdd("country", country);
                datacenterRequest.Parameters.TryAdd("override_ip_geolocalisation", overrideIpGeolocalisation);
                try
                {
                    response = await SendRequest(datacenterRequest, ct);
                }
                catch (OnlineRequestFailedException e)
                {
                    Log.ErrorWhen(e.Response?.StatusCode == HttpStatusCode.Forbidden, "Datacenter not found for client id " + ClientId + ". Check your client id and try again.");
                    throw;
                }

                var json = await response.Content.ReadAsStringAsync();
                // Checks cancellation after the body is read and before the datacenter list is
                // parsed.
                ct.ThrowIfCancellationRequested(datacenterRequest);
                Log.Debug("Received datatenters: " + json);
                return new Datacenters(json);
            }
        }

        /// <summary>
        /// Loads the list of DCs and sets a prefered one if one is not specified
        /// </summary>
        internal async Task LoadDataCenter(CancellationToken ct)
        {
            // Logs a general hint only for request failures and rethrows every exception.
            Log.Debug("LoadDataCenter");
            try
            {
                // The list is fetched only while no name is set. Once a datacenter is chosen,
                // later loads skip this branch.
                if (String.IsNullOrWhiteSpace(DatacenterName))
                {
                    var datacenters = await ListDatacenters(ClientId, null, null, ct);
                    if (UseDefaultDatacenter)
                    {
                        // An empty preferred name is treated as a failure and not stored.
                        if (string.IsNullOrEmpty(datacenters.Prefered.Name))
                            throw new OnlineRequestFailedException("Incorrect datacenter");
                        DatacenterName = datacenters.Prefered.Name;
                        Log.Debug("Default datacenter is [" + DatacenterName + "]");
                    }
                    // Raised whether or not a datacenter was chosen. Because the name is set
                    // first, DatacenterChanged fires before DatacentersReceived.
                    OnDatacentersReceived(datacenters);
                }
            }
            catch (Exception e)
            {
                Log.ErrorWhen(e is IOnlineRequestException, "Failed to load datacenter for client id " + ClientId + ". Check your client id and try again.");
                throw;
            }
        }

        /// <summary>
        /// Locates the service.
        /// Cache the service from a federation request
        /// </summary>
        /// <param name="service">Service to locate</param>
        private async Task<string> LocateServiceTask(OnlineService service, Protocol protocol = Protocol.Unspecified, CancellationToken ct = default(CancellationToken))
        {
            // Resolves a URL three ways. EnvironmentSwitcher returns the configured string
            // unchanged. A non-federation service is read from the configuration. A federation
            // service is fetched with a Discovery locate request. Any failure drops the cache
            // entry so that the next call can try again.
            try
            {
                if (service == OnlineService.EnvironmentSwitcher)
                {
                    return EnvironmentSwitcher;
                }

                if (!service.IsFedService)
                {
                    var cfg = await GetConfig(ct);
                    if (!cfg.Services.ContainsKey(service))
                        throw new OnlineRequestFailedException(string.Format("Invalid online configuration. Config does not contain service [{0}]", service));

                    // An Unspecified protocol falls back to DefaultProtocol before formatting. If
                    // both are Unspecified, FormatUri only normalizes the URL.
                    string cachedUrl = FormatUri(cfg.Services[service].ToString(), protocol == Protocol.Unspecified ? DefaultProtocol : protocol);
                    Log.Debug(string.Format("Service [{0}] located. Caching adress : {1}", service, cachedUrl));
                    return cachedUrl;
                }
                else
                {
                    using (FedRequestMessage request = LocateRequest(service))
                    {
                        var response = await SendRequest(request, ct);

                        // The response body is used directly as the URL, and FormatUri then
                        // normalizes it.
                        string url = await response.Content.ReadAsStringAsync();
                        url = FormatUri(url, protocol == Protocol.Unspecified ? DefaultProtocol : protocol);
                        Log.Debug(string.Format("Service [{0}] located. Caching adress : {1}", service, url));
                        return url;
                    }

                }
            }
            catch (Exception e)
            {
                // Removes the SharedTask holding this failure, so later callers start a fresh
                // lookup instead of getting the same exception.
                DropCachedService(service);
                Log.Error(string.Format("LocateService [{0}] failed", service), e: e);
                throw;
            }

        }

        public void CacheService(OnlineService service, string url)
        {
            Log.Debug(String.Format("CacheService [{0}] : url : {1}", service, url));
            // Seeds the entry with a task that completes at once with url. The url is stored as
            // given, without FormatUri.
            ServicesCache.GetOrAdd(service, new SharedTask<string>(true)).RunTask(() => Task.FromResult(url)).FireAndForgetTask();
        }

        public async Task<string> LocateService(OnlineService service, Protocol protocol = Protocol.Unspecified, CancellationToken ct = default(CancellationToken))
        {
            Log.Debug(string.Format("LocateService [{0}]", service));
            // The lookup runs on the federation token, and ct only bounds this caller's wait. The
            // protocol argument shapes the URL only when this call's lambda is the one that runs.
            return await ServicesCache.GetOrAdd(service, new SharedTask<string>(true)).RunTask(() => { return LocateServiceTask(service, protocol, cancellationTokenSource.Token); }).WithCancellation(true, ct);
        }

        private FedRequestMessage LocateRequest(OnlineService service)
        {
            // For a service named "Store" this asks Discovery for "locate/Store" and sends
            // client_id as a parameter.
            return new FedRequestMessage(OnlineService.Discovery, String.Format("locate/{0}", service), DatacenterName, ClientId)
            {
                Parameters =
                {
                    { "client_id", ClientId }
                }
            };
        }

        public static string FormatUri(string uri, Protocol protocol = Protocol.Unspecified, bool preservePort = true)
        {
            var builder = new UriBuilder((uri.StartsWith("http") ? uri : ("https://" + uri)));

            var IsProtocolDefaultPort = builder.Port == 80 || builder.Port == 443 || builder.Port == -1;

            if (protocol != Protocol.Unspecified)
            {
                if (IsProtocolDefaultPort || !preservePort) //if we specified a custom port that we want to preserve, then we do not proceed with changes
                {
                    // Turns the enum name into a scheme, so HTTP becomes "http". Setting Port to
                    // -1 lets the new scheme's default port apply.
                    builder.Scheme = protocol.ToString().ToLower();
                    builder.Port = -1;
                }
            }
            return builder.Uri.AbsoluteUri.TrimEnd('/');
        }

        private void CreateRequestHandler()
        {
            // FedRequestHandler wraps the platform HttpClientHandler and receives this federation.
            HttpClient client = new HttpClient(new FedRequestHandler(new HttpClientHandler(), this));
            // The client never times out on its own. Time limits come from the caller, session and
            // DefaultTimeoutMS tokens.
            client.Timeout = Timeout.InfiniteTimeSpan;
            requestHandler = new RequestHandler(client, new[] { this }, 3);
        }

        
        /// <summary>
        /// Checks if user with given credentials exists in federation
        /// </summary>
        /// 
        /// <param name="ct">Cancellation token</param>
        /// <param name="cred">credentials to check for</param>
        /// <returns>true if user exists, false if not</returns>
        public async Task<bool> CheckIfUserExists(CancellationToken ct, Credential cred)
        {
            // Sends no session, so the request carries only client_id and no access token.
            // Failures other than a 404 propagate to the caller.
            bool userExists;
            string userIdStr = cred.ToUrlEncodedString();
            string relativeUri = "users/" + userIdStr;

            using (var cts = CancellationTokenSource.CreateLinkedTokenSource(ct))
            {
                using (var request = new FedRequestMessage(OnlineService.Authentication, relativeUri))
                {
                    request.Parameters["client_id"] = ClientId;

                    try
                    {
                        var response = await SendRequest(request, cts.Token);

                        // This is true only for a 200.
                        userExists = (response?.StatusCode == HttpStatusCode.OK);
                    }
                    catch (OnlineRequestFailedException e) when (e.Response?.StatusCode == HttpStatusCode.NotFound)
                    {
                        // No user has these credentials: the server answers 404, which SendRequest throws.
                        userExists = false;
                    }
                }
            }

            return userExists;
        }

        public ResponseInspectorState GetInitialState()
        {
            // A fresh state for each request keeps the one-time refresh flags from carrying over
            // to other requests.
            return new FedRetryInspectorState();
        }

        public InspectionResult Inspect(ResponseInspectorState state, HttpRequestMessage request, HttpResponseMessage response, Exception exception)
        {
            // Decides what happens after each attempt. Requests that are not FedRequestMessage
            // always pass. A TimeoutException, WebException or missing response is retried, and
            // any other exception is thrown. OK, Created, Accepted and Found succeed. Every status
            // not listed here ends in Abort.
            if (request is FedRequestMessage fedRequest)
            {
                if (exception != null)
                {
                    if (exception is TimeoutException || exception is WebException)
                    {
                        return InspectionResult.Retry;
                    }
                    return InspectionResult.ThrowException;
                }

                if (response == null)
                {
                    return InspectionResult.Retry;
                }

                var fedState = state as FedRetryInspectorState;
                switch (response.StatusCode)
                {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.Created:
                    case HttpStatusCode.Accepted:
                    case HttpStatusCode.Found:
                        return InspectionResult.Ok;

                    case HttpStatusCode.RequestTimeout:
                    case HttpStatusCode.InternalServerError:
                    case HttpStatusCode.BadGateway:
                    case HttpStatusCode.ServiceUnavailable:
                    // Every attempt with these statuses is retried; only the cache drop is limited
                    // to once. With two 503s in a row, the first drops the URL and sets the flag,
                    // and both return Retry.
                    case HttpStatusCode.GatewayTimeout:
                        {
                            if (!fedState.ServiceRefreshed)
                            {
                                // EnvironmentSwitcher and Discovery are skipped here; only other
                                // services have their cached URL dropped.
                                if (fedRequest.Service != OnlineService.EnvironmentSwitcher && fedRequest.Service != OnlineService.Discovery)
                                {
                                    DropCachedService(fedRequest.Service);
                                }

                                fedState.ServiceRefreshed = true;
                            }

                            return InspectionResult.Retry;
                        }

                    case HttpStatusCode.Unauthorized:
                        {
                            // A 401 from the "authorize" path ends the request without a token
                            // reset.
                            if (fedRequest.Path == "authorize")
                            {
                                return InspectionResult.Abort;
                            }

                            // With no access_token parameter, a token reset would not help, so the
                            // request fails with a hint.
                            if (!fedRequest.Parameters.ContainsKey("access_token"))
                            {
                                throw new OnlineRequestFailedException("Unauthorize. Did you forget to supply an access token ? Make sure you set the session when creating the FedRequest", response, fedRequest, exception);
                            }

                            // Resets the session token only once and retries. A second 401, or any
                            // 401 without a session, falls through to Abort.
                            if (fedRequest.Session != null && !fedState.TokenRefreshed)
                            {
                                fedRequest.Session.ResetToken();
                                fedState.TokenRefreshed = true;
                                return InspectionResult.Retry;
                            }

                            break;
                        }
                }

                return InspectionResult.Abort;
            }

            return InspectionResult.Ok;
        }

        public T GetService<T>() where T : Service
        {
            // Creates the instance with this federation as the constructor argument, then returns
            // the stored one on every later call for the same T.
            if (!services.ContainsKey(typeof(T)))
            {
                services[typeof(T)] = SuperActivator.CreateInstance(typeof(T), this) as Service;
            }

            return services[typeof(T)] as T;
        }
    }

    /// <summary>
    /// Serializes ICustomProperties types. On read, properties whose names start with "_" are also
    /// copied into CustomProperties. On write, the CustomProperties entries are added to the
    /// serialized object.
    /// </summary>
    public class ICustomPropertiesConverter : JsonConverter
    {

        /// <summary>
        /// While WriteJson serializes a value through JToken.FromObject, this makes CanWrite false
        /// so the converter is not used again on that value. It is per-thread, so other threads
        /// serializing at the same time are unaffected.
        /// </summary>
        [ThreadStatic]
        static bool disabled = false;

        bool Disabled { get { return disabled; } set { disabled = value; } }

        public override bool CanWrite { get { return !Disabled; } }

        public override bool CanConvert(Type objectType)
        {
            return typeof(ICustomProperties).IsAssignableFrom(objectType);
        }

        /// <summary>
        /// Creates the target through a constructor that may be non-public when none is supplied. A
        /// JSON null returns that empty instance instead of null. CustomProperties must already be
        /// non-null.
        /// </summary>
        public override object ReadJson(JsonReader reader,
                Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (existingValue == null)
            {
                existingValue = Activator.CreateInstance(objectType, true);
            }

            if (reader.TokenType == JsonToken.Null)
            {
                return existingValue;
            }

            var prop = existingValue as ICustomProperties;
            if (prop.CustomProperties == null) throw new NullReferenceException("prop.CustomProperties is null");

            var token = Newtonsoft.Json.Linq.JToken.Load(reader);

            // Fills the mapped members first, then copies each "_" property. For
            // {"name":"a","_tint":"red"}, name is set and CustomProperties["_tint"] becomes "red".
            token.Populate(prop);

            var jobject = token as Newtonsoft.Json.Linq.JObject;
            if (jobject != null)
            {
                foreach (var property in jobject.Properties())
                {
                    if (property.Name.StartsWith("_"))
                    {
                        // AddOrReplace lets a repeated name overwrite the earlier value instead of
                        // throwing.
                        prop.CustomProperties.AddOrReplace(property.Name, property.Value.ToObject<object>());
                    }
                }
            }

            return prop;
        }

        public override void WriteJson(JsonWriter writer, object value,
                JsonSerializer serializer)
        {
            Disabled = true;
            // JToken.FromObject uses the default serializer, which picks up the
            // JsonConvert.DefaultSettings set by Federation. Turning this converter off stops it
            // from handling its own value again.
            var jtoken = Newtonsoft.Json.Linq.JToken.FromObject(value);
            Disabled = false;
            var jobject = jtoken as Newtonsoft.Json.Linq.JObject;

            if (jtoken == null)
            {
                writer.WriteNull();
                return;
            }

            // Arrays and primitive values are written as they are, and custom properties are added
            // only to objects.
            if (jobject == null)
            {
                writer.WriteRaw(jtoken.ToCompactString());
                return;
            }

            var prop = (ICustomProperties)value;
            if (prop.CustomProperties == null) throw new NullReferenceException("prop.CustomProperties is null");

            // JObject.Add throws when a key matches a member name already serialized, so custom
            // keys must not collide with those names. A null value is written as JSON null.
            foreach (var c in prop.CustomProperties)
            {
                jobject.Add(c.Key, c.Value != null ? Newtonsoft.Json.Linq.JToken.FromObject(c.Value) : null);
            }

           
            writer.WriteRawValue(jobject.ToCompactString());
        }
    }

    public class FederationJsonSerializerSettings : JsonSerializerSettings
    {
        /// <summary>
        /// Replace makes deserializing into an existing object swap out its collections and child
        /// objects instead of merging into them. The two converters handle credentials and
        /// ICustomProperties types.
        /// </summary>
        public FederationJsonSerializerSettings()
        {
            ObjectCreationHandling = ObjectCreationHandling.Replace;
            Converters.Add(new CredentialConverter());
            Converters.Add(new ICustomPropertiesConverter());
        }
    }       
}
