/// <summary>What the quest hall calls on its tabs: the active one, found by name.</summary>
public partial class GenericTab
{
	/// <summary>The tab's name as the screen compares it (the section it opens).</summary>
	public string tabName { get; set; }

	/// <summary>Makes the tab the active one, or not (IsActive).</summary>
	public void SetActive(bool active)
	{
		IsActive = active;
	}
}
