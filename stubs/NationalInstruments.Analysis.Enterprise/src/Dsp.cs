// Stand-in for National Instruments analysis DSP routines (a stand-in, not the vendor's code): scaled
// windows, integration and decimation, computed here from the textbook definitions.
using System;
using System.Linq;

namespace NationalInstruments.Analysis.Dsp
{
	using Math = System.Math;

	/// <summary>
	/// A window applied in place; Apply also reports the window's equivalent noise bandwidth
	/// (in bins) and coherent gain.
	/// </summary>
	public class ScaledWindow
	{
		private readonly Func<int, double[]> make;

		private ScaledWindow(Func<int, double[]> make)
		{
			this.make = make;
		}

		/// <summary>A sum-of-cosines window a0 - a1 cos(2 pi i/n) + a2 cos(4 pi i/n) - ...</summary>
		private static ScaledWindow Cosines(params double[] a)
		{
			return new ScaledWindow(n => Enumerable.Range(0, n).Select(i =>
				a.Select((ak, k) => (k % 2 == 0 ? 1 : -1) * ak * Math.Cos(2 * Math.PI * k * i / n)).Sum()).ToArray());
		}

		public static ScaledWindow CreateRectangularWindow() { return Cosines(1); }
		public static ScaledWindow CreateHanningWindow() { return Cosines(0.5, 0.5); }
		public static ScaledWindow CreateHammingWindow() { return Cosines(0.54, 0.46); }
		public static ScaledWindow CreateBlackmanHarrisWindow() { return Cosines(0.42323, 0.49755, 0.07922); }
		public static ScaledWindow CreateExactBlackmanWindow() { return Cosines(7938.0 / 18608, 9240.0 / 18608, 1430.0 / 18608); }
		public static ScaledWindow CreateBlackmanWindow() { return Cosines(0.42, 0.5, 0.08); }
		public static ScaledWindow CreateFlatTopWindow() { return Cosines(0.21557895, 0.41663158, 0.277263158, 0.083578947, 0.006947368); }
		public static ScaledWindow CreateBlackmanHarris4TermWindow() { return Cosines(0.35875, 0.48829, 0.14128, 0.01168); }
		public static ScaledWindow CreateBlackmanHarris7TermWindow() { return Cosines(0.27105140069342, 0.43329793923448, 0.21812299954311, 0.06592544638803, 0.01081174209837, 0.00077658482522, 0.00001388721735); }
		public static ScaledWindow CreateLowSideLobeWindow() { return Cosines(0.323215218, 0.471492057, 0.175534280, 0.028497078, 0.001261367); }
		public static ScaledWindow CreateBlackmanNuttallWindow() { return Cosines(0.3635819, 0.4891775, 0.1365995, 0.0106411); }

		public static ScaledWindow CreateTriangleWindow()
		{
			return new ScaledWindow(n => Enumerable.Range(0, n).Select(i => 1 - Math.Abs(2.0 * i - n) / n).ToArray());
		}

		/// <summary>Kaiser window with beta 0.5.</summary>
		public static ScaledWindow CreateKaiserWindow()
		{
			const double beta = 0.5;
			return new ScaledWindow(n => Enumerable.Range(0, n).Select(i =>
			{
				double r = n > 1 ? 2.0 * i / (n - 1) - 1 : 0;
				return BesselI0(beta * Math.Sqrt(1 - r * r)) / BesselI0(beta);
			}).ToArray());
		}

		/// <summary>Gaussian window with a standard deviation of 0.2 of the half length.</summary>
		public static ScaledWindow CreateGaussianWindow()
		{
			const double sigma = 0.2;
			return new ScaledWindow(n => Enumerable.Range(0, n).Select(i =>
			{
				double r = n > 1 ? 2.0 * i / (n - 1) - 1 : 0;
				return Math.Exp(-r * r / (2 * sigma * sigma));
			}).ToArray());
		}

		/// <summary>Dolph-Chebyshev window with 60 dB side lobes, built from its frequency response.</summary>
		public static ScaledWindow CreateDolphChebyshevWindow()
		{
			const double attenuationDb = 60;
			return new ScaledWindow(n =>
			{
				if (n < 2)
					return Enumerable.Repeat(1.0, n).ToArray();
				int order = n - 1;
				double x0 = Math.Cosh(Acosh(Math.Pow(10, attenuationDb / 20)) / order);
				double[] w = new double[n];
				for (int i = 0; i < n; i++)
				{
					double sum = 0;
					for (int k = 0; k < n; k++)
					{
						double x = x0 * Math.Cos(Math.PI * k / n);
						double t = Math.Abs(x) <= 1 ? Math.Cos(order * Math.Acos(x)) : Math.Cosh(order * Acosh(Math.Abs(x))) * (x < 0 && order % 2 == 1 ? -1 : 1);
						sum += t * Math.Cos(2 * Math.PI * k * (i - order / 2.0) / n);
					}
					w[i] = sum;
				}
				double max = w.Max();
				return w.Select(v => v / max).ToArray();
			});
		}

		private static double Acosh(double x)
		{
			return Math.Log(x + Math.Sqrt(x * x - 1));
		}

		private static double BesselI0(double x)
		{
			double sum = 1, term = 1;
			for (int k = 1; k < 50; k++)
			{
				term *= (x / (2 * k)) * (x / (2 * k));
				sum += term;
			}
			return sum;
		}

		/// <summary>Multiplies the data by the window, in place.</summary>
		public void Apply(double[] data, out double equivalentNoiseBandwidth, out double coherentGain)
		{
			double[] w = make(data.Length);
			for (int i = 0; i < data.Length; i++)
				data[i] *= w[i];
			double sum = w.Sum();
			coherentGain = sum / w.Length;
			equivalentNoiseBandwidth = w.Length * w.Sum(v => v * v) / (sum * sum);
		}
	}

	public static class SignalProcessing
	{
		/// <summary>
		/// Running integral by Simpson's rule: y[i] = y[i-1] + (x[i-1] + 4 x[i] + x[i+1]) dt / 6,
		/// with initialCondition and finalCondition standing for x[-1] and x[n].
		/// </summary>
		public static double[] Integrate(double[] data, double dt, double initialCondition, double finalCondition)
		{
			double[] result = new double[data.Length];
			double sum = 0;
			for (int i = 0; i < data.Length; i++)
			{
				double before = i == 0 ? initialCondition : data[i - 1];
				double after = i == data.Length - 1 ? finalCondition : data[i + 1];
				sum += (before + 4 * data[i] + after) * dt / 6;
				result[i] = sum;
			}
			return result;
		}

		/// <summary>Keeps every factor-th sample, or the mean of each block of factor samples.</summary>
		public static double[] Decimate(double[] data, int factor, bool average)
		{
			double[] result = new double[data.Length / factor];
			for (int i = 0; i < result.Length; i++)
				result[i] = average ? data.Skip(i * factor).Take(factor).Average() : data[i * factor];
			return result;
		}
	}
}
