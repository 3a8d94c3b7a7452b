namespace UserInterface {
	/// <summary>The battle screens that the game asks GameRoot to show (moved from GameBridgeComponent.cs, whose other
	/// members wait for the baseball types).</summary>
	public partial class GameBridgeComponent {
		private ShowMenuDelegate showMenuRequested;

		public delegate void ShowMenuDelegate(BridgeTypes.MenuType id, object param = null);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowMenu(BridgeTypes.MenuType menuType, object param = null) { showMenuRequested?.Invoke(menuType, param); }

		public event ShowMenuDelegate ShowMenuRequested {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add { showMenuRequested += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove { showMenuRequested -= value; }
		}
	}
}
