/*
 * Passes loading-screen and splash-screen requests from callers to subscribed UI handlers. Each of
 * six private delegate fields sits behind an event whose add and remove accessors combine into
 * that field, so outsiders can subscribe but only this class invokes. Each public member forwards
 * to its matching delegate; the four loading-screen methods call it directly and need a subscriber
 * first, while the two splash-screen members use null-conditional invocation.
 */
using DB;
using Ixtarex.Engine;

namespace UserInterface;

[KeepInHeadlessMode(isKeep: false)]
public partial class LoadingBridgeComponent : Component
{
    public delegate void ShowLoadingScreenDelegate(LoadingScreenType loadingScreen);

    public delegate void ShowOpponentInfoDelegate(Club.ID clubId);

    public delegate void EnableCancelationDelegate(bool enable);

    public delegate void HideLoadingScreenDelegate();

    public delegate void SplashScreenFinishedDelegate();

    /// <summary>
    /// The only delegate with a return value; with several subscribers, the multicast call returns
    /// the last handler's result.
    /// </summary>
    public delegate bool SplashScreenShownDelegate();

    private ShowLoadingScreenDelegate UIShowLoadingScreenCallback;
    private ShowOpponentInfoDelegate UIShowOpponentInfoCallback;
    private EnableCancelationDelegate UIEnableCancelationCallback;
    private HideLoadingScreenDelegate UIHideLoadingScreenCallback;
    private SplashScreenFinishedDelegate SplashScreenFinishedCallback;
    private SplashScreenShownDelegate SplashScreenShowRequestCallback;

    public event ShowLoadingScreenDelegate OnLoadingShown
    {
        add => UIShowLoadingScreenCallback += value;
        remove => UIShowLoadingScreenCallback -= value;
    }

    /// <summary>
    /// The field stays null until a handler is added to OnLoadingShown, so subscribe before calling
    /// this.
    /// </summary>
    public void ShowLoadingScreen(LoadingScreenType loadingScreen) => UIShowLoadingScreenCallback(loadingScreen);

    public event ShowOpponentInfoDelegate OnOpponentFound
    {
        add => UIShowOpponentInfoCallback += value;
        remove => UIShowOpponentInfoCallback -= value;
    }

    public void ShowOpponentInfo(Club.ID clubId) => UIShowOpponentInfoCallback(clubId);

    public event EnableCancelationDelegate OnCancelationChanged
    {
        add => UIEnableCancelationCallback += value;
        remove => UIEnableCancelationCallback -= value;
    }

    public void EnableCancelation(bool enable) => UIEnableCancelationCallback(enable);

    public event HideLoadingScreenDelegate OnLoadingHidden
    {
        add => UIHideLoadingScreenCallback += value;
        remove => UIHideLoadingScreenCallback -= value;
    }

    public void HideLoadingScreen() => UIHideLoadingScreenCallback();

    public event SplashScreenFinishedDelegate SplashScreenFinished
    {
        add => SplashScreenFinishedCallback += value;
        remove => SplashScreenFinishedCallback -= value;
    }

    /// <summary>
    /// The null-conditional call makes this a no-op when nothing has subscribed.
    /// </summary>
    public void FinishSplashScreen() => SplashScreenFinishedCallback?.Invoke();

    public event SplashScreenShownDelegate SplashScreenShownRequested
    {
        add => SplashScreenShowRequestCallback += value;
        remove => SplashScreenShowRequestCallback -= value;
    }

    /// <summary>
    /// With no subscriber the invoke yields null, which compares unequal to true, so this returns
    /// false, just as a handler returning false does.
    /// </summary>
    public bool SplashScreenShown => SplashScreenShowRequestCallback?.Invoke() == true;
}
