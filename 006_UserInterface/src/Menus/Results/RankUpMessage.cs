/*
 * Subclass of ResultMessages that declares no members, inheriting its text holder clip.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;

namespace UserInterface.Menus.Results
{
   public class  RankUpMessage : ResultMessages, IFastAccess
   {

   }
}
