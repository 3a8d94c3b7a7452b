using System;
using Ixtarex.Aspects;

namespace Ixtarex.Engine
{
	public partial class BaseAnimatorComponent
	{
		[Ixtarex.Templates.TemplateIgnoreAttribute(true)]
		private System.IntPtr self;

		private bool autoDestroy = true;
		private bool disposed;

		[Ixtarex.Templates.TemplateIgnoreAttribute(true)]
		System.IntPtr INativeReference.Self
		{
			get
			{
				return this.self;
			}
		}

		protected void InitSelf(System.IntPtr _self, bool autoDestroy = true)
		{
			this.self = _self;
			this.autoDestroy = autoDestroy && _self != System.IntPtr.Zero;
		}

		/// <summary>
		/// The uid under which native code dispatches this animator's events.
		/// </summary>
		protected void SetUid(int uid)
		{
			BaseAnimatorComponent_SetUid(self, uid);
		}

		public int Uid
		{
			get
			{
				return BaseAnimatorComponent_GetUid(self);
			}
		}

		protected static void UpdateAnimatorBindings_private(System.IntPtr colladaRoot)
		{
			BaseAnimatorComponent_UpdateAnimatorBindings_private(colladaRoot);
		}

		/// <summary>
		/// Destroying the native animator unregisters its uid, through the callback set at start.
		/// </summary>
		public void Dispose()
		{
			if (disposed)
				return;
			disposed = true;
			if (autoDestroy && self != System.IntPtr.Zero)
				BaseAnimatorComponent_Destruct(self);
			self = System.IntPtr.Zero;
		}

		//BEGIN: Fast Access
		void IFastAccess.SetFastValue(int token, int level, object value)
		{}
		//END: Fast Access
	}
}
