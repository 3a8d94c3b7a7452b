namespace Ixtarex.Casper.Interaction
{
	/// <summary>The bar's position as a fraction of its range (0 at Minimum, 1 at Maximum), and its value and
	/// top as a number range.</summary>
	public partial class ScrollBar
	{
		public float ScrollPercent
		{
			get { return Ratio; }
			set { Ratio = value; }
		}

		/// <summary>Moves the bar to that fraction of its range.</summary>
		public void ScrollPercentTo(float percent)
		{
			ScrollPercent = percent;
		}

		public NumberRangeView NumberRange
		{
			get { return new NumberRangeView(this); }
		}

		/// <summary>The bar's current value (Number) and its top (Maximum).</summary>
		public class NumberRangeView
		{
			private readonly ScrollBar _bar;

			public NumberRangeView(ScrollBar bar)
			{
				_bar = bar;
			}

			public float Number { get { return _bar.Value; } }
			public float Maximum { get { return _bar.Maximum; } }
		}
	}
}
