using System;

/// <summary>What the baseball options and match-options screens call on their tabs: the active flag and the press.</summary>
public partial class GenericTab
{
	private Action<object> pressTab;

	/// <summary>The open tab: the flag and the Active/Inactive state go together.</summary>
	public bool IsActive
	{
		get { return isActive; }
		set { isActive = value; State = value ? Active : Inactive; }
	}

	/// <summary>What a tap on the tab does: the handler gets the tab.</summary>
	public Action<object> PressTab
	{
		get { return pressTab; }
		set { pressTab = value; SetInteraction(value, this); }
	}
}
