/*
 * Engine component for a widget container, with an Add verb, an OnAddClicked callback field, and
 * setter-only default and selected colours.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
	public class WidgetContainerCopmponent : Component
	{
		public GenericCallback OnAddClicked;

		[Verb]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add() { }

		public Ixtarex.Engine.Color DefaultColor { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		public Ixtarex.Engine.Color SelectedColor { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
	}
}
