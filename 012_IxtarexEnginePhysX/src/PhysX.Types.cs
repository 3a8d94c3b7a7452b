using Ixtarex.Engine.Core;
using System;

namespace Ixtarex.Engine.PhysX
{
	/// <summary>
	/// Flags that configure the physics scene.
	/// </summary>

	[Flags]
	public enum SceneFlags : int
	{
		/// <summary>
		/// Bit 1 is unused here, so the values are not contiguous.
		/// </summary>
		EnableActiveActors = 1 << 0,                    //!< Enables a performance optimization that postpones computation of updated actor transforms until after the simulate() call returns. 
		EnableCCD = 1 << 2,                             //!< Enables the scene wide continuous collision detection system.
		DisableCCDResweep = 1 << 3,                     //!< Disables scene wide continuous collision detection resweeps.
		AdaptiveForce = 1 << 4,                         //!< Normal forces will be applied in the solver instead of at the end of the scene simulate call. 
		EnableKinematicStaticPairs = 1 << 5,            //!< Enables extra processing to generate contacts between kinematic and static rigid bodies.
		EnableKinematicPairs = 1 << 6,                  //!< Enables extra processing to generate contacts between pairs of kinematic rigid bodies.
		/// <summary>
		/// Bits 7 and 8 are skipped; values must stay as listed because they are passed across as
		/// plain ints.
		/// </summary>
		EnablePCM = 1 << 9,                             //!< Enables persistent contact manifold generation.
		DisableContactReportBufferResize = 1 << 10,     //!< Disables resizing of the contact report buffer.
		DisableContactCache = 1 << 11,                  //!< Disables contact cache.
		RequireRWLock = 1 << 12,                        //!< Enables read/write lock checks on the scene.
		EnableStabilization = 1 << 14,                  //!< Enables improved solver stabilization.
		EnableAveragePoint = 1 << 15,                   //!< Enables average contact points.
		/// <summary>
		/// Has no description of its own; the Deprecated prefix is the only hint.
		/// </summary>
		DeprecatedTriggerTriggerReports = 1 << 16,
		ExcludeKinematicsFromActiveActors = 1 << 17,    //!< Enables kinematic bodies to not be added to the active actors list.
		SuppressEagerSceneQueryRefit = 1 << 18,         //!< Disables eager scene query refit.
		/// <summary>
		/// Bit 13 is skipped between RequireRWLock and EnableStabilization.
		/// </summary>
		EnableGPUDynamics = 1 << 19,                    //!< Enables GPU dynamics
		EnableEnhancedDeterminism = 1 << 20,            //!< Enables enhanced determinism.
	};

	/// <summary>
	///	Describes how the <see cref="ControllerComponent.ControllerCollisionFilters" /> member function treats triggers. 
	/// </summary>
	public enum QueryTriggerInteraction
	{
		/// <summary>
		/// Whether to return triggers as hits is determined by <see cref="Query.HitTriggers"/>
		/// </summary>
		UseGlobal,
		/// <summary>
		/// Don't report any hits to actors which contain triggers.
		/// </summary>
		Ignore,
		/// <summary>
		/// Report all triggers as hits.
		/// </summary>
		Collide
	}
}
