namespace Ixtarex.Engine
{
	/// <summary>
	/// Receives an animator's event: sender is the animated GameObject, or null for global handlers.
	/// </summary>
	public delegate void AnimatorEventHandler(object sender, AnimatorEventArgs e);
}
