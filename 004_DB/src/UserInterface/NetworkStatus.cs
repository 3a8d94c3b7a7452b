/*
 * Signal strength from none to high, plus waiting for the server. NoSignal is the default value.
 */
namespace UserInterface
{
	public enum NetworkStatus
	{
		NoSignal = 0,
		LowSignal,
		MediumSignal,
		HighSignal,
		WaitingForServer
	}
}
