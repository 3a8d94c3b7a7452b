/*
 * Declares a RootManager subclass that holds a main bridge component and a list of loaded SWF
 * files. Every override here has an empty body, and so does the private ShowMenu helper, so calls
 * made to them through RootManager do nothing in this class.
 */
using System;
using System.Collections.Generic;

using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Casper;
using Casper = Ixtarex.Casper;
using UserInterface.Managers;
using Game;

namespace UserInterface
{
	public class BBRRootGame : RootManager
	{
		protected MainBridgeComponent				mainBridge;
		
		private List<SWFFile>						loadedSwfFiles;

		public override void Dispose()
		{
		
		}
		
		protected override void CreateControls()
		{
		
		}
		
		protected override void RegisterMenus()
		{
		
		}

		protected override void OnRemovedFromStage(object sender, EventArgs e)
		{
		}
		
		protected override void Init()
		{
		
		}
		
		protected override void ShowContent()
		{
		
		}
		
		private void ShowMenu(BridgeTypes.MenuType menuType, System.Object param = null)
		{
		
		}
	}
}
