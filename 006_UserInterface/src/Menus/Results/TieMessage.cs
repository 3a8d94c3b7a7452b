/*
 * TieMessage is a subclass of ResultMessages that exposes write-only Winner and Conceded
 * properties with NoInlining setters. It also keeps private winner and conceded flags.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;

namespace UserInterface.Menus.Results
{
   public class  TieMessage : ResultMessages, IFastAccess
   {
     public bool Winner
     {
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
      }

     }

     public bool Conceded
     {
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
      }

     }

    private bool winner;
    private bool conceded;
   }
}
