/*
 * Offers to send crash reports when the owning object is created. It starts the owner hidden, then
 * takes the top stored report and, after a connectivity challenge, shows a Yes/No alert. Yes sends
 * the report and shows the owner. The never-ask path opens a second alert: OK removes the report
 * from file and then sends it, while No opens a third alert that clears the reporter and removes
 * the report. Alert bridge results clear NeedsToCollectReports. OnActivate adds the same result
 * hooks and only peeks at the report, and OnDeactivate drops the hooks.
 */
using Ixtarex.Engine;
using UserInterface;

namespace Game.Components
{
	public class CrashHandlerComponent : Component
	{
		private AlertBridgeComponent alertBridge;
		/// <summary>
		/// Gates all of OnActivate; while false, activation neither hooks the alert bridge nor
		/// peeks at a report.
		/// </summary>
		private bool m_enableCollection = false;

		public override void OnActivate()
		{
			if (m_enableCollection)
			{
				alertBridge = GetOwner().GetComponent<AlertBridgeComponent>();
				// Both outcomes clear the same flag, so any answer to the alert stops further
				// collection.
				alertBridge.onResultSuccess += pAlertResult =>
				{
					ExceptionReporter.Instance.NeedsToCollectReports = false;
				};

				alertBridge.onResultFailure += pAlertResult =>
				{
					ExceptionReporter.Instance.NeedsToCollectReports = false;
				};

				// Peek leaves the report on the stack, unlike the pop in OnCreate, so reading it
				// here does not consume it.
				string textBody = ExceptionReporter.Instance.PeekTopCrashReport();

				if (textBody.Length > 0)
				{
					GetOwner().SetActive(true);
				}
			}
		}

		/// <summary>
		/// Assigns null rather than removing handlers, so every subscriber on these two events is
		/// dropped, including the lambdas added in OnCreate.
		/// </summary>
		public override void OnDeactivate()
		{
			if (alertBridge != null)
			{
				alertBridge.onResultSuccess = null;
				alertBridge.onResultFailure = null;
			}
		}

		protected override void OnCreate()
		{
			// Hidden first; only a non-empty report, or a successful send, turns the owner back
			// on.
			GetOwner().SetActive(false);

			if (ExceptionReporter.Instance == null || ConnectivityController.Instance == null)
			{
				// This can happen in the device test suite
				return;
			}

			if (ExceptionReporter.Instance.NeedsToCollectReports)
			{
				// Popping here means the report is gone from the stack even if the player never
				// answers, and the captured textBody is the only copy the callbacks use.
				string textBody = ExceptionReporter.Instance.PopTopCrashReport(); // Pop the report off the stack

				if (textBody.Length > 0)
				{
					// Every branch runs inside a connectivity challenge, so nothing is shown or
					// sent until that challenge calls back.
					ConnectivityController.Instance.PerformChallenge(() =>
					{
						alertBridge = GetOwner().GetComponent<AlertBridgeComponent>();
						alertBridge.onResultSuccess += pAlertResult =>
						{
							ExceptionReporter.Instance.NeedsToCollectReports = false;
						};

						alertBridge.onResultFailure += pAlertResult =>
						{
							ExceptionReporter.Instance.NeedsToCollectReports = false;
						};

						UIManager.Instance.CreateController<AlertController>().Show(Loc._T("BASEBALL2015", 26259, "Send Crash Data?"), Loc._T("BASEBALL2015", 26507, "We apologize for this crash.  Would you like to send the crash data to Ixtarex?"), Loc._T("BASEBALL2015", 6532, "Yes"), Loc._T("BASEBALL2015", 6533, "No"),
							// OK
							callback: new AlertController.OnButtonPressed(_ =>
							{
								// Sets the flag to true before sending, which reverses the false
								// written by the alert bridge hooks once the Yes result arrives.
								ConnectivityController.Instance.PerformChallenge(() =>
								{
									ExceptionReporter.Instance.NeedsToCollectReports = true;
									ExceptionReporter.Instance.SendExceptionReportToServer(textBody);
									GetOwner().SetActive(true);
								});
							}),

							// NEVER ASK AGAIN CALLBACK PRESSED
							neverAskCallback: new AlertController.OnButtonPressed(_ =>
							{
								// Local function used as the No handler of the explanation alert.
								// One of its handlers only clears and removes the report; the
								// callback handler also turns NeedsToCollectReports off.
								void noCallback(string pButtonLabel)
								{
									// Show another alert controller to confirm they'd never like us to ask them ever
									// again to send crash data.
									UIManager.Instance.CreateController<AlertController>().Show(Loc._T("BASEBALL2015", 26259, "Send Crash Data?"), Loc._T("BASEBALL2015", 27257, "Should we ask you next time?"), Loc._T("BASEBALL2015", 6532, "Yes"), Loc._T("BASEBALL2015", 6533, "No"),
										new AlertController.OnButtonPressed(_1 =>
									{
										ExceptionReporter.Instance.Clear();
										ExceptionReporter.Instance.RemoveCrashReportFromFile(textBody);
									}),
									// NEVER ASK AGAIN CALLBACK PRESSED
									callback: new AlertController.OnButtonPressed(_2 =>
									{
										ExceptionReporter.Instance.Clear();
										ExceptionReporter.Instance.RemoveCrashReportFromFile(textBody);
										ExceptionReporter.Instance.NeedsToCollectReports = false;
									}
									),
									false);
								};

								UIManager.Instance.CreateController<AlertController>().Show(Loc._T("BASEBALL2015", 26259, "Send Crash Data?"), Loc._T("BASEBALL2015", 43134, "Ixtarex would like to collect crash information to diagnose and fix game issues.  If you decline, we will log technical information and upload it to Ixtarex the next time you play.  Select OK to retry sending the crash information."), Loc._T("BASEBALL2015", 26671, "OK"), Loc._T("BASEBALL2015", 6533, "No"),
								callback : new AlertController.OnButtonPressed(_1 =>
									{
										// Removes the report from file before the resend, so it is
										// no longer on disk even if the send later fails.
										ExceptionReporter.Instance.RemoveCrashReportFromFile(textBody);
										ConnectivityController.Instance.PerformChallenge(() =>
									{
											ExceptionReporter.Instance.NeedsToCollectReports = true;
											ExceptionReporter.Instance.SendExceptionReportToServer(textBody);
											GetOwner().SetActive(true);
										});
									}),
								// CALLED WHEN "NO" IS PRESSED
								noCallback : noCallback);
							})
							);
					});
				}
			}
		}
	}
}
