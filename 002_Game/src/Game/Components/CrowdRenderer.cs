/*
 * Drives the stadium crowd look. Assigning StaticCrowd collects every MaterialComponent under that
 * object, and the Brightness and Contrast setters, as well as UpdateLighting, push shader
 * parameters to each of them, so StaticCrowd has to be assigned first. When the static
 * EnableAnimation is on, each editor update and each render steps a vertex frame counter and
 * passes it to the crowd. SetCrowdColors picks club colours for four banks of seats, choosing
 * alternate colours where neighbouring blocks would match.
 */
using System;
using System.Collections.Generic;

using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.Util;

namespace Game.Components
{
	public class CrowdRenderer : Component
	{
		private float m_brightness;
		private float m_contrast;
		private float m_excitement = 0.0f;
		/// <summary>
		/// Static, so switching it affects every crowd renderer at once.
		/// </summary>
		public static bool EnableAnimation = false;

		private GameObject m_staticCrowd;
		private string m_animatedTextureName;
		private string m_frameLookupName;

		private List<MaterialComponent> m_materials;

		/// <summary>
		/// Frame counter kept in [0, 8); it grows by 0.2 per step, so one full loop takes 40 steps.
		/// </summary>
		private float m_frame;
		private float m_frameY;

		/// <summary>
		/// The range names the MinBrightness and MaxBrightness properties below, giving -1 to 1.
		/// </summary>
		[Range("MinBrightness", "MaxBrightness")]
		[FastToken]
		public float Brightness
		{
			// Write-only; with m_materials still null, because StaticCrowd was never assigned,
			// this loop throws.
			set { foreach (var material in m_materials) { material.SetShaderParam("brightness", value); } }
		}

		/// <summary>
		/// Range is -2 to 2, taken from MinContrast and MaxContrast.
		/// </summary>
		[Range("MinContrast", "MaxContrast")]
		[FastToken]
		public float Contrast
		{
			set { foreach (var material in m_materials) { material.SetShaderParam("contrast", value); } }
		}

		[FastToken]
		public float MinBrightness { get; } = -1.0f;

		[FastToken]
		public float MaxBrightness { get; } = 1.0f;

		[FastToken]
		public float MinContrast { get; } = -2.0f;

		[FastToken]
		public float MaxContrast { get; } = 2.0f;

		[FastToken]
		public float Excitement
		{
			// Only stored; no code here reads m_excitement.
			set
			{
				m_excitement = value;
			}
		}

		[FastToken]
		public GameObject StaticCrowd
		{
			set
			{
				m_staticCrowd = value;
				// Copies the children's materials at assignment time, so materials added under the
				// crowd afterwards get no brightness or contrast until StaticCrowd is assigned
				// again.
				m_materials = new List<MaterialComponent>(m_staticCrowd.GetComponentsInChildren<MaterialComponent>());
			}
		}

		[FastToken]
		public string AnimatedTexture { set { m_animatedTextureName = value; } }

		[FastToken]
		public string FrameLookupTexture { set { m_frameLookupName = value; } }

		public override void OnEditorUpdate()
		{
			if(EnableAnimation)
			{
				// The editor passes the fractional frame directly, for example 3.4.
				m_frame = (m_frame + 0.2f) % 8;
				m_staticCrowd.SetVertexFrameAnimData(m_animatedTextureName, m_frameLookupName, new Vector4(m_frame, m_frameY, 1.0f, 0.0f));
			}
		}

		public override void OnRender(RenderInfo renderInfo)
		{
			if(EnableAnimation)
			{
				m_frame = (m_frame + 0.2f) % 8;
				// At render time the frame is snapped to its integer part plus 0.1, so 3.6 becomes
				// 3.1, presumably to sample a single frame row.
				m_staticCrowd.SetVertexFrameAnimData(m_animatedTextureName, m_frameLookupName, new Vector4((int)m_frame+0.1f, m_frameY, 1.0f, 0.0f));
			}
		}

		/// <summary>
		/// Expects an owner child TeamColors with Top, Bottom, Left and Right children, each with a
		/// TwoThirds child; Top also needs an Away child. Top and Left start from home, away, home,
		/// while Bottom and Right start from away, home, away.
		/// </summary>
		public void SetCrowdColors(DB.Club.ID home, DB.Club.ID away)
		{
			GameObject hook = Owner.FindChild("TeamColors");

			GameObject top = hook.FindChild("Top");
			GameObject bottom = hook.FindChild("Bottom");
			GameObject left = hook.FindChild("Left");
			GameObject right = hook.FindChild("Right");

			// grab some top colours
			DB.ClubColour topHomeColour = DB.GameDefines.Instance.GetClubColour(home);
			DB.ClubColour topAwayColour = DB.GameDefines.Instance.GetClubColour(away);
			// Uses the same lookup as the home entry, so if GetClubColour returns the same main
			// colour for the same club, the check below always moves this block to the alternate
			// colour.
			DB.ClubColour topTwoThirdsColour = DB.GameDefines.Instance.GetClubColour(home);

			// make sure the top colours are different
			if(topHomeColour.m_MainColour == topAwayColour.m_MainColour)
			{
				// The second argument set to true asks for the club's alternate colour. For
				// example, if both clubs share a main colour, the away block switches to the away
				// club's alternate.
				topAwayColour = DB.GameDefines.Instance.GetClubColour(away, true);
			}

			// make sure the top two-thirds colours are different
			if(topHomeColour.m_MainColour == topTwoThirdsColour.m_MainColour || topAwayColour.m_MainColour == topTwoThirdsColour.m_MainColour)
			{
				topTwoThirdsColour = DB.GameDefines.Instance.GetClubColour(home, true);
			}


			// grab some bottom colours
			DB.ClubColour bottomHomeColour = DB.GameDefines.Instance.GetClubColour(away);
			DB.ClubColour bottomAwayColour = DB.GameDefines.Instance.GetClubColour(home);
			DB.ClubColour bottomTwoThirdsColour = DB.GameDefines.Instance.GetClubColour(away);
			
			// make sure the bottom colours are different
			if(bottomHomeColour.m_MainColour == bottomAwayColour.m_MainColour)
			{
				// On a clash in the bottom bank, the home-slot entry, which holds the away club's
				// colour, takes the away alternate.
				bottomHomeColour = DB.GameDefines.Instance.GetClubColour(away, true);
			}

			// make sure the bottom two-thirds colours are different
			if(bottomHomeColour.m_MainColour == bottomTwoThirdsColour.m_MainColour || bottomAwayColour.m_MainColour == bottomTwoThirdsColour.m_MainColour)
			{
				bottomTwoThirdsColour = DB.GameDefines.Instance.GetClubColour(away, true);
			}

			// grab some left colours
			DB.ClubColour leftHomeColour = DB.GameDefines.Instance.GetClubColour(home);
			DB.ClubColour leftAwayColour = DB.GameDefines.Instance.GetClubColour(away);
			DB.ClubColour leftTwoThirdsColour = DB.GameDefines.Instance.GetClubColour(home);
				
			// make sure the left colours are different
			if(leftHomeColour.m_MainColour == leftAwayColour.m_MainColour)
			{
				// In the left bank, a clash swaps the home entry, not the away entry, to the home
				// alternate.
				leftHomeColour = DB.GameDefines.Instance.GetClubColour(home, true);
			}

			// make sure the left two-thirds colours are different
			if(leftHomeColour.m_MainColour == leftTwoThirdsColour.m_MainColour || leftAwayColour.m_MainColour == leftTwoThirdsColour.m_MainColour)
			{
				// Resolves a left two-thirds clash with the away club's alternate, though the
				// block started from the home colour.
				leftTwoThirdsColour = DB.GameDefines.Instance.GetClubColour(away, true);
			}

			// grab some right colours
			DB.ClubColour rightHomeColour = DB.GameDefines.Instance.GetClubColour(away);
			DB.ClubColour rightAwayColour = DB.GameDefines.Instance.GetClubColour(home);
			DB.ClubColour rightTwoThirdsColour = DB.GameDefines.Instance.GetClubColour(away);
				
			// make sure the right colours are different
			if(rightHomeColour.m_MainColour == rightAwayColour.m_MainColour)
			{
				rightHomeColour = DB.GameDefines.Instance.GetClubColour(away, true);
			}

			// make sure the right two-thirds colours are different
			if(rightHomeColour.m_MainColour == rightTwoThirdsColour.m_MainColour || rightAwayColour.m_MainColour == rightTwoThirdsColour.m_MainColour)
			{
				// Here the two-thirds block, which started as the away colour, falls back to the
				// home alternate.
				rightTwoThirdsColour = DB.GameDefines.Instance.GetClubColour(home, true);
			}

			// set the colors
			top.GetComponent<MaterialComponent>().SetShaderParam("topColor", topHomeColour.m_MainColour);
			top.FindChild("TwoThirds").GetComponent<MaterialComponent>().SetShaderParam("topColor", topTwoThirdsColour.m_MainColour);
			top.FindChild("Away").GetComponent<MaterialComponent>().SetShaderParam("topColor", topAwayColour.m_MainColour);

			// Bottom, Left and Right set only their base and TwoThirds materials; Top alone has an
			// Away block.
			bottom.GetComponent<MaterialComponent>().SetShaderParam("bottomColor", bottomHomeColour.m_MainColour);
			bottom.FindChild("TwoThirds").GetComponent<MaterialComponent>().SetShaderParam("bottomColor", bottomTwoThirdsColour.m_MainColour);

			left.GetComponent<MaterialComponent>().SetShaderParam("leftColor", leftHomeColour.m_MainColour);
			left.FindChild("TwoThirds").GetComponent<MaterialComponent>().SetShaderParam("leftColor", leftTwoThirdsColour.m_MainColour);

			right.GetComponent<MaterialComponent>().SetShaderParam("rightColor", rightHomeColour.m_MainColour);
			right.FindChild("TwoThirds").GetComponent<MaterialComponent>().SetShaderParam("rightColor", rightTwoThirdsColour.m_MainColour);
		}

		protected override void OnCreate()
		{
			// The NoCrowd parameter hides the static crowd, which therefore must already be
			// assigned when OnCreate runs.
			if(Context.GlobalContext.HasParameter("NoCrowd"))
			{
				m_staticCrowd.SetActive(false);
			}
		}

		/// <summary>
		/// Resets every crowd material to neutral lighting: brightness 0 and contrast 1.
		/// </summary>
		private void UpdateLighting()
		{
			foreach (var material in m_materials) {
				material.SetShaderParam("brightness", 0.0f);
				material.SetShaderParam("contrast", 1.0f);
			}
		}
	}
}
