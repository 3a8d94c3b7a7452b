/*
 * Declares a RootManager subclass whose one working step registers the SwipeToParties menu with a
 * new SwipeToPartyLoader. It keeps main, loading and alert bridge components and a list of SWF
 * files. The static ShowPopup method, Dispose and the lifecycle overrides have empty bodies, so
 * only RegisterMenus does any work here.
 */
using System;
using System.Collections.Generic;

using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Casper;
using Ixtarex.Casper.Navigation;
using Casper = Ixtarex.Casper;
using Game;
using UserInterface.Managers;
using UserInterface.Menus;
using UserInterface.Permanent.Alert;
using UserInterface.Permanent.Loading;

namespace UserInterface
{
	public class RootMeta : RootManager
	{
		public static bool					SHOW_WHATS_NEW = false;

		/// <summary>
		/// Static, so a single popup stack is shared by every RootMeta instance and by the static
		/// ShowPopup method.
		/// </summary>
		private static MenuStack			PopUpStack;
		private MainBridgeComponent 		mainBridge;
		private LoadingBridgeComponent		loadingBridge;
		private AlertBridgeComponent		alertBridge;
		
		private List<SWFFile>				loadedSwfFiles;
		
		public static void ShowPopup(String popupMessage, Action callback, String buttonLabel, Action refuseCallback = null, String refuseButtonLabel = null)
		{

		}

		public override void Dispose()
		{
		
		}
		
		protected override void RegisterMenus()
		{
			Casper.Navigation.Menu.RegisterMenu("SwipeToParties", new SwipeToPartyLoader());
		}
		
		protected override void CreateControls()
		{
		
		}
		
		protected override void Init()
		{
		
		}

		protected override void WaitForStage(object sender = null, EventArgs e = null)
		{

		}
		
		protected override void ShowContent()
		{
		
		}
		
		protected override void OnRemovedFromStage(object sender, EventArgs e)
		{
		
		}
		
	}
}
