// Stand-in for National Instruments Measurement Studio axes (a stand-in, not the vendor's code): an axis
// maps values onto the plot area, linearly or on a log scale.
using System;
using System.Collections.ObjectModel;

namespace NationalInstruments.UI
{
	public abstract class Axis
	{
		protected Axis()
		{
			Range = new Range(0, 10);
			ScaleType = ScaleType.Linear;
			LogBase = 10;
		}

		public Range Range { get; set; }
		public ScaleType ScaleType { get; set; }
		public double LogBase { get; set; }

		/// <summary>The fraction (0 at Minimum, 1 at Maximum) of the axis at which a value lies.</summary>
		public double ValueToFraction(double value)
		{
			if (ScaleType == ScaleType.Logarithmic)
			{
				double min = Math.Log(Math.Max(Range.Minimum, Math.Pow(LogBase, -1)), LogBase);
				double max = Math.Log(Range.Maximum, LogBase);
				return (Math.Log(value, LogBase) - min) / (max - min);
			}
			return (value - Range.Minimum) / Range.Interval;
		}

		/// <summary>The value at a fraction of the axis.</summary>
		public double FractionToValue(double fraction)
		{
			if (ScaleType == ScaleType.Logarithmic)
			{
				double min = Math.Log(Math.Max(Range.Minimum, Math.Pow(LogBase, -1)), LogBase);
				double max = Math.Log(Range.Maximum, LogBase);
				return Math.Pow(LogBase, min + fraction * (max - min));
			}
			return Range.Minimum + fraction * Range.Interval;
		}
	}

	public class XAxis : Axis
	{
	}

	public class YAxis : Axis
	{
	}

	public class XAxisCollection : Collection<XAxis>
	{
	}

	public class YAxisCollection : Collection<YAxis>
	{
	}
}
