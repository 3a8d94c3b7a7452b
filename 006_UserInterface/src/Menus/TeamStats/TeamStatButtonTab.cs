/*
 * Team tab button on the team stats screen showing a club logo. SetData hands the club to the
 * logo's TeamLogoBig component. The State setter reparents the logo between clips as the button
 * state changes.
 */
using Ixtarex.Aspects;
using UnityComponent = UnityEngine.Component;
using System.Runtime.CompilerServices;
using UnityEngine;
using UserInterface.Menus.Shared.Buttons;
using static UserInterface.Utils;
using SharedComponents.UserInterface.Control;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Net.Media;

namespace UserInterface.Menus.TeamStats
{
    public partial class TeamStatButtonTab : TabAudioButton
    {
    	public MovieClip teamLogo;
    	public MovieClip selected;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeamStatButtonTab()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(DB.Club club)
		{
			teamLogo.GetComponent<TeamLogoBig>().SetData(club);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFrame(string frame)
		{
			teamLogo.SetState(frame);
		}

        public override string State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.State = value;
                //just update the state of the sprite since it has children with it's own states
                var oldState = sprite._seekTarget;
                // Only a real change from a known previous state moves the logo. Leaving "over"
                // parents it to this button; any other change parents it to the selected clip.
                if ((oldState != null) && (oldState != value))
                {
                    sprite.GotoState(value, GotoFrame.Go);

                    MovieClip newSelected = (oldState == "over") ? this : selected;

                    // The local position is saved and restored because SetParent by default keeps
                    // the world position, which would shift the logo inside its new parent.
                    Vector3 teamLogoPos = teamLogo.transform.localPosition;
                    teamLogo.transform.SetParent(newSelected.transform);
                    teamLogo.transform.localPosition = teamLogoPos;
                }
            }
        }
    }
}
