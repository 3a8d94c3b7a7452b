/*
 * Base MovieClip for the result message types, holding one readonly text holder clip that is set
 * only at construction.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Results
{
   public partial class  ResultMessages : MovieClip, IFastAccess
   {

    private readonly MovieClip _textHolder;
   }
}
