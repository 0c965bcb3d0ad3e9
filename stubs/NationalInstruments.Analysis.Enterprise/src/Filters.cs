// Stand-in for National Instruments analysis IIR filters (a stand-in, not the vendor's code): Butterworth,
// Chebyshev, inverse Chebyshev and elliptic low-pass, high-pass, band-pass and band-stop filters, designed
// here from their analog prototypes by the bilinear transform. Ripple and attenuation are in dB; the
// inverse Chebyshev cutoff is its stop-band edge, the others' their pass-band edge.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace NationalInstruments.Analysis.Dsp.Filters
{
	using Math = System.Math;

	public abstract class IirFilterBase
	{
		private double[] b;
		private double[] a;
		private double[] state;

		protected enum Band { Lowpass, Highpass, Bandpass, Bandstop }

		/// <summary>Designs the filter from prototype poles and zeros (pass-band edge at 1 rad/s).</summary>
		protected void Design(Band band, int order, double samplingRate, double f1, double f2, List<Complex> poles, List<Complex> zeros, double prototypeDcGain)
		{
			if (order < 1 || samplingRate <= 0 || f1 <= 0 || f1 >= samplingRate / 2 || (band >= Band.Bandpass && (f2 <= f1 || f2 >= samplingRate / 2)))
				throw new ArgumentException("Invalid filter design parameters.");
			double fs2 = 2 * samplingRate;
			double w1 = fs2 * Math.Tan(Math.PI * f1 / samplingRate);
			double w2 = band >= Band.Bandpass ? fs2 * Math.Tan(Math.PI * f2 / samplingRate) : 0;
			double w0 = Math.Sqrt(w1 * w2), bw = w2 - w1;
			int extra = poles.Count - zeros.Count;
			List<Complex> p = new List<Complex>(), z = new List<Complex>();
			switch (band)
			{
				case Band.Lowpass:
					p.AddRange(poles.Select(x => x * w1));
					z.AddRange(zeros.Select(x => x * w1));
					break;
				case Band.Highpass:
					p.AddRange(poles.Select(x => w1 / x));
					z.AddRange(zeros.Select(x => w1 / x));
					z.AddRange(Enumerable.Repeat(Complex.Zero, extra));
					break;
				case Band.Bandpass:
					foreach (Complex x in poles) p.AddRange(Roots(-x * bw, w0 * w0));
					foreach (Complex x in zeros) z.AddRange(Roots(-x * bw, w0 * w0));
					z.AddRange(Enumerable.Repeat(Complex.Zero, extra));
					break;
				default:
					foreach (Complex x in poles) p.AddRange(Roots(-bw / x, w0 * w0));
					foreach (Complex x in zeros) z.AddRange(Roots(-bw / x, w0 * w0));
					for (int i = 0; i < extra; i++)
					{
						z.Add(new Complex(0, w0));
						z.Add(new Complex(0, -w0));
					}
					break;
			}
			List<Complex> pd = p.Select(x => (fs2 + x) / (fs2 - x)).ToList();
			List<Complex> zd = z.Select(x => (fs2 + x) / (fs2 - x)).ToList();
			while (zd.Count < pd.Count)
				zd.Add(-Complex.One);
			Complex reference = band == Band.Lowpass || band == Band.Bandstop ? Complex.One
				: band == Band.Highpass ? -Complex.One
				: Complex.FromPolarCoordinates(1, 2 * Math.Atan(w0 / fs2));
			Complex response = Complex.One;
			foreach (Complex x in zd) response *= reference - x;
			foreach (Complex x in pd) response /= reference - x;
			double gain = prototypeDcGain / response.Magnitude;
			b = Poly(zd).Select(c => c.Real * gain).ToArray();
			a = Poly(pd).Select(c => c.Real).ToArray();
			state = new double[a.Length];
		}

		private static IEnumerable<Complex> Roots(Complex linear, double constant)
		{
			Complex d = Complex.Sqrt(linear * linear - 4 * constant);
			yield return (-linear + d) / 2;
			yield return (-linear - d) / 2;
		}

		/// <summary>Coefficients (highest power first) of the polynomial with the given roots in z^-1 form.</summary>
		private static Complex[] Poly(List<Complex> roots)
		{
			Complex[] c = { Complex.One };
			foreach (Complex r in roots)
			{
				Complex[] next = new Complex[c.Length + 1];
				for (int i = 0; i < c.Length; i++)
				{
					next[i] += c[i];
					next[i + 1] -= r * c[i];
				}
				c = next;
			}
			return c;
		}

		/// <summary>Filters a block of data; the filter keeps its state for the next block.</summary>
		public double[] FilterData(double[] data)
		{
			double[] y = new double[data.Length];
			int n = a.Length;
			for (int i = 0; i < data.Length; i++)
			{
				double x = data[i];
				double out0 = b[0] * x + state[0];
				for (int k = 1; k < n; k++)
					state[k - 1] = b[k] * x - a[k] * out0 + (k < n - 1 ? state[k] : 0);
				y[i] = out0;
			}
			return y;
		}

		public void Reset()
		{
			state = new double[a.Length];
		}

		// Analog prototypes

		protected static List<Complex> ButterworthPoles(int n)
		{
			return Enumerable.Range(1, n).Select(k => Complex.FromPolarCoordinates(1, Math.PI * (2 * k + n - 1) / (2 * n))).ToList();
		}

		protected static List<Complex> ChebyshevPoles(int n, double epsilon)
		{
			double mu = Asinh(1 / epsilon) / n;
			return Enumerable.Range(1, n).Select(k =>
			{
				double theta = Math.PI * (2 * k - 1) / (2 * n);
				return new Complex(-Math.Sinh(mu) * Math.Sin(theta), Math.Cosh(mu) * Math.Cos(theta));
			}).ToList();
		}

		protected static double Epsilon(double decibels)
		{
			return Math.Sqrt(Math.Pow(10, decibels / 10) - 1);
		}

		/// <summary>Gain at DC of a prototype whose response ripples: 1/sqrt(1+e^2) for even orders.</summary>
		protected static double RippleDcGain(int n, double epsilon)
		{
			return n % 2 == 0 ? 1 / Math.Sqrt(1 + epsilon * epsilon) : 1;
		}

		protected static double Asinh(double x)
		{
			return Math.Log(x + Math.Sqrt(x * x + 1));
		}

		/// <summary>Inverse Chebyshev: poles are the inverses of Chebyshev poles; zeros lie on the j axis.</summary>
		protected static void InverseChebyshev(int n, double attenuation, out List<Complex> poles, out List<Complex> zeros)
		{
			double epsilon = 1 / Epsilon(attenuation);
			poles = ChebyshevPoles(n, epsilon).Select(p => 1 / p).ToList();
			zeros = new List<Complex>();
			for (int k = 1; k <= n; k++)
			{
				double c = Math.Cos(Math.PI * (2 * k - 1) / (2 * n));
				if (Math.Abs(c) > 1e-12)
					zeros.Add(new Complex(0, 1 / c));
			}
		}

		/// <summary>
		/// Elliptic prototype through Jacobi elliptic functions computed by Landen transformations
		/// (functions of u normalized to the quarter period K).
		/// </summary>
		protected static void Elliptic(int n, double ripple, double attenuation, out List<Complex> poles, out List<Complex> zeros)
		{
			double ep = Epsilon(ripple), es = Epsilon(attenuation);
			double k1 = ep / es, k1p = Math.Sqrt(1 - k1 * k1);
			int l = n / 2;
			double[] u = Enumerable.Range(1, l).Select(i => (2.0 * i - 1) / n).ToArray();
			double kp = Math.Pow(k1p, n) * Math.Pow(u.Aggregate(1.0, (acc, ui) => acc * Sne(ui, k1p).Real), 4);
			double k = Math.Sqrt(1 - kp * kp);
			double v0 = (-Complex.ImaginaryOne * Asne(Complex.ImaginaryOne / ep, k1) / n).Real;
			zeros = new List<Complex>();
			poles = new List<Complex>();
			foreach (double ui in u)
			{
				Complex zeta = Cde(ui, k);
				Complex zero = Complex.ImaginaryOne / (k * zeta);
				zeros.Add(zero);
				zeros.Add(Complex.Conjugate(zero));
				Complex pole = Complex.ImaginaryOne * Cde(ui - Complex.ImaginaryOne * v0, k);
				poles.Add(pole);
				poles.Add(Complex.Conjugate(pole));
			}
			if (n % 2 == 1)
				poles.Add(Complex.ImaginaryOne * Sne(Complex.ImaginaryOne * v0, k));
		}

		private static double[] Landen(double k)
		{
			List<double> v = new List<double>();
			for (int i = 0; i < 10 && k > 1e-15; i++)
			{
				double kp = Math.Sqrt(1 - k * k);
				k = Math.Pow(k / (1 + kp), 2);
				v.Add(k);
			}
			return v.ToArray();
		}

		private static Complex Cde(Complex u, double k)
		{
			return Descend(Complex.Cos(u * Math.PI / 2), k);
		}

		private static Complex Sne(Complex u, double k)
		{
			return Descend(Complex.Sin(u * Math.PI / 2), k);
		}

		private static Complex Descend(Complex w, double k)
		{
			double[] v = Landen(k);
			for (int i = v.Length - 1; i >= 0; i--)
				w = (1 + v[i]) * w / (1 + v[i] * w * w);
			return w;
		}

		private static Complex Asne(Complex w, double k)
		{
			double[] v = Landen(k);
			double previous = k;
			foreach (double vi in v)
			{
				w = w / (1 + Complex.Sqrt(1 - w * w * previous * previous)) * 2 / (1 + vi);
				previous = vi;
			}
			return 2 / Math.PI * Complex.Asin(w);
		}
	}

	public class ButterworthLowpassFilter : IirFilterBase
	{
		public ButterworthLowpassFilter(int order, double samplingRate, double cutoffFrequency)
		{
			Design(Band.Lowpass, order, samplingRate, cutoffFrequency, 0, ButterworthPoles(order), new List<Complex>(), 1);
		}
	}

	public class ButterworthHighpassFilter : IirFilterBase
	{
		public ButterworthHighpassFilter(int order, double samplingRate, double cutoffFrequency)
		{
			Design(Band.Highpass, order, samplingRate, cutoffFrequency, 0, ButterworthPoles(order), new List<Complex>(), 1);
		}
	}

	public class ButterworthBandpassFilter : IirFilterBase
	{
		public ButterworthBandpassFilter(int order, double samplingRate, double lowCutoffFrequency, double highCutoffFrequency)
		{
			Design(Band.Bandpass, order, samplingRate, lowCutoffFrequency, highCutoffFrequency, ButterworthPoles(order), new List<Complex>(), 1);
		}
	}

	public class ButterworthBandstopFilter : IirFilterBase
	{
		public ButterworthBandstopFilter(int order, double samplingRate, double lowCutoffFrequency, double highCutoffFrequency)
		{
			Design(Band.Bandstop, order, samplingRate, lowCutoffFrequency, highCutoffFrequency, ButterworthPoles(order), new List<Complex>(), 1);
		}
	}

	public class ChebyshevLowpassFilter : IirFilterBase
	{
		public ChebyshevLowpassFilter(int order, double samplingRate, double cutoffFrequency, double ripple)
		{
			double e = Epsilon(ripple);
			Design(Band.Lowpass, order, samplingRate, cutoffFrequency, 0, ChebyshevPoles(order, e), new List<Complex>(), RippleDcGain(order, e));
		}
	}

	public class ChebyshevHighpassFilter : IirFilterBase
	{
		public ChebyshevHighpassFilter(int order, double samplingRate, double cutoffFrequency, double ripple)
		{
			double e = Epsilon(ripple);
			Design(Band.Highpass, order, samplingRate, cutoffFrequency, 0, ChebyshevPoles(order, e), new List<Complex>(), RippleDcGain(order, e));
		}
	}

	public class ChebyshevBandpassFilter : IirFilterBase
	{
		public ChebyshevBandpassFilter(int order, double samplingRate, double lowCutoffFrequency, double highCutoffFrequency, double ripple)
		{
			double e = Epsilon(ripple);
			Design(Band.Bandpass, order, samplingRate, lowCutoffFrequency, highCutoffFrequency, ChebyshevPoles(order, e), new List<Complex>(), RippleDcGain(order, e));
		}
	}

	public class ChebyshevBandstopFilter : IirFilterBase
	{
		public ChebyshevBandstopFilter(int order, double samplingRate, double lowCutoffFrequency, double highCutoffFrequency, double ripple)
		{
			double e = Epsilon(ripple);
			Design(Band.Bandstop, order, samplingRate, lowCutoffFrequency, highCutoffFrequency, ChebyshevPoles(order, e), new List<Complex>(), RippleDcGain(order, e));
		}
	}

	public class InverseChebyshevLowpassFilter : IirFilterBase
	{
		public InverseChebyshevLowpassFilter(int order, double samplingRate, double cutoffFrequency, double attenuation)
		{
			List<Complex> p, z;
			InverseChebyshev(order, attenuation, out p, out z);
			Design(Band.Lowpass, order, samplingRate, cutoffFrequency, 0, p, z, 1);
		}
	}

	public class InverseChebyshevHighpassFilter : IirFilterBase
	{
		public InverseChebyshevHighpassFilter(int order, double samplingRate, double cutoffFrequency, double attenuation)
		{
			List<Complex> p, z;
			InverseChebyshev(order, attenuation, out p, out z);
			Design(Band.Highpass, order, samplingRate, cutoffFrequency, 0, p, z, 1);
		}
	}

	public class InverseChebyshevBandpassFilter : IirFilterBase
	{
		public InverseChebyshevBandpassFilter(int order, double samplingRate, double lowCutoffFrequency, double highCutoffFrequency, double attenuation)
		{
			List<Complex> p, z;
			InverseChebyshev(order, attenuation, out p, out z);
			Design(Band.Bandpass, order, samplingRate, lowCutoffFrequency, highCutoffFrequency, p, z, 1);
		}
	}

	public class InverseChebyshevBandstopFilter : IirFilterBase
	{
		public InverseChebyshevBandstopFilter(int order, double samplingRate, double lowCutoffFrequency, double highCutoffFrequency, double attenuation)
		{
			List<Complex> p, z;
			InverseChebyshev(order, attenuation, out p, out z);
			Design(Band.Bandstop, order, samplingRate, lowCutoffFrequency, highCutoffFrequency, p, z, 1);
		}
	}

	public class EllipticLowpassFilter : IirFilterBase
	{
		public EllipticLowpassFilter(int order, double samplingRate, double cutoffFrequency, double ripple, double attenuation)
		{
			List<Complex> p, z;
			Elliptic(order, ripple, attenuation, out p, out z);
			Design(Band.Lowpass, order, samplingRate, cutoffFrequency, 0, p, z, RippleDcGain(order, Epsilon(ripple)));
		}
	}

	public class EllipticHighpassFilter : IirFilterBase
	{
		public EllipticHighpassFilter(int order, double samplingRate, double cutoffFrequency, double ripple, double attenuation)
		{
			List<Complex> p, z;
			Elliptic(order, ripple, attenuation, out p, out z);
			Design(Band.Highpass, order, samplingRate, cutoffFrequency, 0, p, z, RippleDcGain(order, Epsilon(ripple)));
		}
	}

	public class EllipticBandpassFilter : IirFilterBase
	{
		public EllipticBandpassFilter(int order, double samplingRate, double lowCutoffFrequency, double highCutoffFrequency, double ripple, double attenuation)
		{
			List<Complex> p, z;
			Elliptic(order, ripple, attenuation, out p, out z);
			Design(Band.Bandpass, order, samplingRate, lowCutoffFrequency, highCutoffFrequency, p, z, RippleDcGain(order, Epsilon(ripple)));
		}
	}

	public class EllipticBandstopFilter : IirFilterBase
	{
		public EllipticBandstopFilter(int order, double samplingRate, double lowCutoffFrequency, double highCutoffFrequency, double ripple, double attenuation)
		{
			List<Complex> p, z;
			Elliptic(order, ripple, attenuation, out p, out z);
			Design(Band.Bandstop, order, samplingRate, lowCutoffFrequency, highCutoffFrequency, p, z, RippleDcGain(order, Epsilon(ripple)));
		}
	}
}
