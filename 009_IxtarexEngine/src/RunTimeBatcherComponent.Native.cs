using System;
using System.Collections.Generic;
using Ixtarex.Aspects;

namespace Ixtarex.Engine
{
	public partial class RunTimeBatcherComponent
	{
		private IntPtr self;

		/// <summary>
		/// The native batcher, made on first use and owned by this component until Dispose.
		/// </summary>
		public IntPtr Self
		{
			get
			{
				if (self == IntPtr.Zero)
					self = RunTimeBatcherComponent_Construct();
				return self;
			}
		}

		public void Dispose()
		{
			if (self == IntPtr.Zero)
				return;
			RunTimeBatcherComponent_Destruct(self);
			self = IntPtr.Zero;
		}

		/// <summary>
		/// Groups meshes by render layers: two layer arrays match when they hold the same layers in
		/// the same order.
		/// </summary>
		private class MyKeyEqualityComparer : RenderLayersComparer
		{
		}

		//BEGIN: Fast Access
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 0: this.Label = (string)value; break; //Label (String)
				case 1: this.Content = (BatchContent)value; break; //Content (BatchContent)
				case 2: this.ShowBatch = (bool)value; break; //ShowBatch (Boolean)
			}
		}
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
		{
			{new FastTokenKey("Label"),0},
			{new FastTokenKey("Content"),1},
			{new FastTokenKey("ShowBatch"),2},
		};
		//END: Fast Access
	}
}
