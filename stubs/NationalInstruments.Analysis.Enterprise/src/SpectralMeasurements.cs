// Stand-in for National Instruments analysis spectral measurements (a stand-in, not the vendor's code):
// one-sided power, cross-power and transfer spectra by discrete Fourier transform, the AC/DC estimate and
// spectrum unit conversion, computed here.
using System;
using System.Linq;
using System.Numerics;
using System.Text;

namespace NationalInstruments.Analysis.SpectralMeasurements
{
	using Math = System.Math;

	/// <summary>What the input spectrum holds: power (Vrms^2) or amplitude (Vrms).</summary>
	public enum SpectrumType { Power = 0, Amplitude = 1 }
	public enum ScalingMode { Linear = 0, DecibelWatt = 1, DecibelMilliwatt = 2 }
	public enum DisplayUnits { VoltsRms = 0, VoltsPeak = 1, VoltsRmsSquared = 2, VoltsPeakSquared = 3, VoltsRmsPerRootHz = 4, VoltsPeakPerRootHz = 5, VoltsRmsSquaredPerHz = 6, VoltsPeakSquaredPerHz = 7 }

	internal static class Fourier
	{
		public static Complex[] Transform(double[] x)
		{
			int n = x.Length;
			Complex[] result = new Complex[n];
			for (int k = 0; k < n; k++)
			{
				Complex sum = Complex.Zero;
				for (int i = 0; i < n; i++)
					sum += x[i] * Complex.FromPolarCoordinates(1, -2 * Math.PI * k * i / n);
				result[k] = sum;
			}
			return result;
		}
	}

	public static class Measurements
	{
		/// <summary>DC: the mean; AC: the RMS of what is left once the mean is taken out.</summary>
		public static void ACDCEstimator(double[] signal, out double acEstimate, out double dcEstimate)
		{
			double dc = signal.Average();
			dcEstimate = dc;
			acEstimate = Math.Sqrt(signal.Sum(x => (x - dc) * (x - dc)) / signal.Length);
		}

		/// <summary>One-sided power spectrum in Vrms^2, n/2 bins of width df = 1/(n dt).</summary>
		public static double[] AutoPowerSpectrum(double[] signal, double dt, out double df)
		{
			int n = signal.Length;
			Complex[] x = Fourier.Transform(signal);
			df = 1 / (n * dt);
			double[] result = new double[n / 2];
			for (int k = 0; k < result.Length; k++)
				result[k] = (k == 0 ? 1 : 2) * Math.Pow(x[k].Magnitude / n, 2);
			return result;
		}

		/// <summary>One-sided cross power spectrum conj(X) Y as magnitude and phase (radians).</summary>
		public static void CrossPowerSpectrum(double[] signalX, double[] signalY, double dt, out double[] magnitude, out double[] phase, out double df)
		{
			int n = signalX.Length;
			Complex[] x = Fourier.Transform(signalX), y = Fourier.Transform(signalY);
			df = 1 / (n * dt);
			magnitude = new double[n / 2];
			phase = new double[n / 2];
			for (int k = 0; k < magnitude.Length; k++)
			{
				Complex s = Complex.Conjugate(x[k]) * y[k] / ((double)n * n) * (k == 0 ? 1 : 2);
				magnitude[k] = s.Magnitude;
				phase[k] = s.Phase;
			}
		}

		/// <summary>
		/// Converts a power or amplitude spectrum (rms) to the display units, correcting for the
		/// window's coherent gain (and its noise bandwidth for densities); the unit label goes into
		/// unitString.
		/// </summary>
		public static double[] SpectrumUnitConversion(double[] spectrum, SpectrumType type, ScalingMode scaling, DisplayUnits units, double df, double equivalentNoiseBandwidth, double coherentGain, StringBuilder unitString)
		{
			bool peak = units == DisplayUnits.VoltsPeak || units == DisplayUnits.VoltsPeakSquared || units == DisplayUnits.VoltsPeakPerRootHz || units == DisplayUnits.VoltsPeakSquaredPerHz;
			bool squared = units == DisplayUnits.VoltsRmsSquared || units == DisplayUnits.VoltsPeakSquared || units == DisplayUnits.VoltsRmsSquaredPerHz || units == DisplayUnits.VoltsPeakSquaredPerHz;
			bool density = units >= DisplayUnits.VoltsRmsPerRootHz;
			double[] result = spectrum.Select(v =>
			{
				double power = (type == SpectrumType.Power ? v : v * v) / (coherentGain * coherentGain);
				if (peak) power *= 2;
				if (density) power /= equivalentNoiseBandwidth * df;
				if (scaling == ScalingMode.DecibelMilliwatt) return 10 * Math.Log10(power * 1000);
				if (scaling == ScalingMode.DecibelWatt) return 10 * Math.Log10(power);
				return squared ? power : Math.Sqrt(power);
			}).ToArray();
			if (unitString != null)
			{
				string unit = "V" + (peak ? "pk" : "rms") + (squared ? "^2" : "") + (density ? (squared ? "/Hz" : "/sqrt(Hz)") : "");
				unitString.Clear();
				unitString.Append(scaling == ScalingMode.Linear ? unit : scaling == ScalingMode.DecibelWatt ? "dB" : "dBm");
			}
			return result;
		}
	}

	public static class TransferFunction
	{
		/// <summary>H = Y / X over the one-sided spectrum, as magnitude and phase (radians).</summary>
		public static void Compute(double[] stimulus, double[] response, double dt, out double[] magnitude, out double[] phase, out double df)
		{
			int n = stimulus.Length;
			Complex[] x = Fourier.Transform(stimulus), y = Fourier.Transform(response);
			df = 1 / (n * dt);
			magnitude = new double[n / 2];
			phase = new double[n / 2];
			for (int k = 0; k < magnitude.Length; k++)
			{
				Complex h = x[k] == Complex.Zero ? Complex.Zero : y[k] / x[k];
				magnitude[k] = h.Magnitude;
				phase[k] = h.Phase;
			}
		}
	}
}
