/*
 * RootManager subclass that overrides the CreateControls and RegisterMenus hooks. Both overrides
 * have empty bodies and do not call the base implementations, so whatever the base versions would
 * do is replaced by nothing for this type.
 */
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.External;
using Ixtarex.Aspects;
using UserInterface.Managers;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Events;
using UserInterface.Utilities;
using System.Runtime.CompilerServices;

namespace UserInterface
{
    public class RootTest : RootManager, IFastAccess
    {
        
        [MethodImpl( MethodImplOptions.NoInlining)]
        public RootTest()
		{
        }
        
        [MethodImpl( MethodImplOptions.NoInlining)]
        protected override void CreateControls()
        {
          
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        protected override void RegisterMenus()
        {
           
        }
    }
}
