using Ixtarex.Engine.UI.Flash.Display;

/// <summary>The help menu's tab states (Options/HelpMenu): on (selected, its "on" frame), off, and its label
/// refreshed.</summary>
public partial class GenericTab
{
	public void SetOnState()
	{
		IsSelected = true;
		GotoAndStop("on");
	}

	public void SetOffState()
	{
		IsSelected = false;
		GotoAndStop("off");
	}

	/// <summary>Raised when the tab's label is to be set again in the current language.</summary>
	public event System.Action<GenericTab> LanguageSet;

	public void SetLanguage()
	{
		LanguageSet?.Invoke(this);
	}
}
