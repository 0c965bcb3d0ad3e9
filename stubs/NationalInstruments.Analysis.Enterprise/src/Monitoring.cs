// Stand-in for National Instruments analysis peak detection (a stand-in, not the vendor's code): a sliding
// least-squares quadratic over `width` points marks a peak (or valley) where the fitted curve turns within
// the window at or beyond the threshold. Blocks of data may come in several calls.
using System;
using System.Collections.Generic;

namespace NationalInstruments.Analysis.Monitoring
{
	using Math = System.Math;

	public enum PeakPolarity { Peaks = 0, Valleys = 1 }

	public class PeakDetector
	{
		private readonly double threshold;
		private readonly int width;
		private readonly PeakPolarity polarity;
		private readonly List<double> pending = new List<double>();
		private int offset;
		private double lastLocation = double.NegativeInfinity;

		public PeakDetector(double threshold, int width, PeakPolarity polarity)
		{
			this.threshold = threshold;
			this.width = Math.Max(3, width);
			this.polarity = polarity;
		}

		/// <summary>
		/// Finds the peaks in this block (continuing from earlier blocks); locations are
		/// fractional sample indices counted from the first sample ever given.
		/// </summary>
		public void Detect(double[] data, bool endOfData, out double[] amplitudes, out double[] locations, out double[] secondDerivatives)
		{
			pending.AddRange(data);
			List<double> amps = new List<double>(), locs = new List<double>(), second = new List<double>();
			int half = width / 2;
			int last = pending.Count - width;
			for (int start = 0; start <= last; start++)
			{
				// Fit y = a + b t + c t^2 with t = -half..(width-1-half).
				double s0 = 0, s1 = 0, s2 = 0, s3 = 0, s4 = 0, y0 = 0, y1 = 0, y2 = 0;
				for (int i = 0; i < width; i++)
				{
					double t = i - half, y = pending[start + i];
					s0 += 1; s1 += t; s2 += t * t; s3 += t * t * t; s4 += t * t * t * t;
					y0 += y; y1 += y * t; y2 += y * t * t;
				}
				double[] coef = Solve3(s0, s1, s2, s1, s2, s3, s2, s3, s4, y0, y1, y2);
				double a = coef[0], b = coef[1], c = coef[2];
				if (c == 0 || (polarity == PeakPolarity.Peaks ? c > 0 : c < 0))
					continue;
				double vertex = -b / (2 * c);
				if (vertex < -0.5 || vertex >= 0.5)
					continue;
				double amplitude = a + b * vertex + c * vertex * vertex;
				if (polarity == PeakPolarity.Peaks ? amplitude < threshold : amplitude > threshold)
					continue;
				double location = offset + start + half + vertex;
				if (location - lastLocation < 0.5)
					continue;
				lastLocation = location;
				amps.Add(amplitude);
				locs.Add(location);
				second.Add(2 * c);
			}
			int keep = endOfData ? 0 : Math.Min(pending.Count, width - 1);
			offset += pending.Count - keep;
			pending.RemoveRange(0, pending.Count - keep);
			amplitudes = amps.ToArray();
			locations = locs.ToArray();
			secondDerivatives = second.ToArray();
		}

		private static double[] Solve3(double a11, double a12, double a13, double a21, double a22, double a23, double a31, double a32, double a33, double b1, double b2, double b3)
		{
			double det = a11 * (a22 * a33 - a23 * a32) - a12 * (a21 * a33 - a23 * a31) + a13 * (a21 * a32 - a22 * a31);
			double x = (b1 * (a22 * a33 - a23 * a32) - a12 * (b2 * a33 - a23 * b3) + a13 * (b2 * a32 - a22 * b3)) / det;
			double y = (a11 * (b2 * a33 - a23 * b3) - b1 * (a21 * a33 - a23 * a31) + a13 * (a21 * b3 - b2 * a31)) / det;
			double z = (a11 * (a22 * b3 - b2 * a32) - a12 * (a21 * b3 - b2 * a31) + b1 * (a21 * a32 - a22 * a31)) / det;
			return new[] { x, y, z };
		}
	}
}
