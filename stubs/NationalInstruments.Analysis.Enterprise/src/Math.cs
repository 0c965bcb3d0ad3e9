// Stand-in for National Instruments analysis math routines (a stand-in, not the vendor's code): array
// operations, statistics and least-squares curve fits, computed here.
using System;
using System.Linq;

namespace NationalInstruments.Analysis.Math
{
	using Math = System.Math;

	public enum FitMethod { LeastSquare, LeastAbsoluteResidual, Bisquare }
	public enum PolynomialFitAlgorithm { Svd, Givens, Householder, LUDecomposition, Cholesky }

	public static class ArrayOperation
	{
		public static void MaxMin1D(double[] data, out double max, out int indexOfMax, out double min, out int indexOfMin)
		{
			indexOfMax = indexOfMin = 0;
			for (int i = 1; i < data.Length; i++)
			{
				if (data[i] > data[indexOfMax]) indexOfMax = i;
				if (data[i] < data[indexOfMin]) indexOfMin = i;
			}
			max = data[indexOfMax];
			min = data[indexOfMin];
		}

		public static void MaxMin1D(double[] data, out double max, out double min)
		{
			int imax, imin;
			MaxMin1D(data, out max, out imax, out min, out imin);
		}

		public static double[] CopyRow(double[,] data, int row)
		{
			double[] result = new double[data.GetLength(1)];
			for (int i = 0; i < result.Length; i++)
				result[i] = data[row, i];
			return result;
		}

		public static double[] CopyColumn(double[,] data, int column)
		{
			double[] result = new double[data.GetLength(0)];
			for (int i = 0; i < result.Length; i++)
				result[i] = data[i, column];
			return result;
		}

		public static double[] Concatenate(double[] first, double[] second)
		{
			return first.Concat(second).ToArray();
		}

		public static double Sum1D(double[] data)
		{
			return data.Sum();
		}

		public static double Sum2D(double[,] data)
		{
			return data.Cast<double>().Sum();
		}

		public static double GetMax(double[] data)
		{
			return data.Max();
		}

		public static double GetMin(double[] data)
		{
			return data.Min();
		}
	}

	public static class Statistics
	{
		public static double Mean(double[] data)
		{
			return data.Average();
		}

		/// <summary>Population variance: the mean squared deviation from the mean.</summary>
		public static double Variance(double[] data)
		{
			double mean = Mean(data);
			return data.Sum(x => (x - mean) * (x - mean)) / data.Length;
		}

		public static double StandardDeviation(double[] data)
		{
			return Math.Sqrt(Variance(data));
		}

		public static double RootMeanSquared(double[] data)
		{
			return Math.Sqrt(data.Sum(x => x * x) / data.Length);
		}
	}

	public static class CurveFit
	{
		/// <summary>y = slope * x + intercept; residue is the mean squared error of the fit.</summary>
		public static double[] LinearFit(double[] x, double[] y, FitMethod method, out double slope, out double intercept, out double residue)
		{
			// This stub ignores the method argument and always fits by ordinary least squares,
			// unlike the library, which fits by the chosen method, such as bisquare.
			double mx = x.Average(), my = y.Average(), sxy = 0, sxx = 0;
			for (int i = 0; i < x.Length; i++)
			{
				sxy += (x[i] - mx) * (y[i] - my);
				sxx += (x[i] - mx) * (x[i] - mx);
			}
			slope = sxy / sxx;
			intercept = my - slope * mx;
			double a = slope, b = intercept;
			double[] fitted = x.Select(v => a * v + b).ToArray();
			residue = MeanSquaredError(fitted, y);
			return fitted;
		}

		/// <summary>y = amplitude * exp(damping * x), fitted on ln(y); y must be positive.</summary>
		public static double[] ExponentialFit(double[] x, double[] y, FitMethod method, out double amplitude, out double damping, out double residue)
		{
			double slope, intercept, logResidue;
			LinearFit(x, y.Select(v => Math.Log(v)).ToArray(), method, out slope, out intercept, out logResidue);
			amplitude = Math.Exp(intercept);
			damping = slope;
			double a = amplitude, d = damping;
			double[] fitted = x.Select(v => a * Math.Exp(d * v)).ToArray();
			residue = MeanSquaredError(fitted, y);
			return fitted;
		}

		/// <summary>
		/// Least-squares polynomial of the given order, solved by Householder QR; coefficients run
		/// from the constant term up.
		/// </summary>
		public static double[] PolynomialFit(double[] x, double[] y, int order, PolynomialFitAlgorithm algorithm, out double[] coefficients, out double mse)
		{
			// This stub ignores the algorithm argument and always solves by Householder QR, unlike
			// the library, which uses the chosen algorithm.
			int n = x.Length, m = order + 1;
			double[,] a = new double[n, m];
			double[] b = (double[])y.Clone();
			for (int i = 0; i < n; i++)
				for (int j = 0; j < m; j++)
					a[i, j] = Math.Pow(x[i], j);
			for (int k = 0; k < m; k++)
			{
				double norm = 0;
				for (int i = k; i < n; i++) norm += a[i, k] * a[i, k];
				norm = Math.Sqrt(norm);
				if (norm == 0) continue;
				double alpha = a[k, k] > 0 ? -norm : norm;
				double[] v = new double[n];
				for (int i = k; i < n; i++) v[i] = a[i, k];
				v[k] -= alpha;
				double vv = 0;
				for (int i = k; i < n; i++) vv += v[i] * v[i];
				if (vv == 0) continue;
				for (int j = k; j < m; j++)
				{
					double s = 0;
					for (int i = k; i < n; i++) s += v[i] * a[i, j];
					s = 2 * s / vv;
					for (int i = k; i < n; i++) a[i, j] -= s * v[i];
				}
				double t = 0;
				for (int i = k; i < n; i++) t += v[i] * b[i];
				t = 2 * t / vv;
				for (int i = k; i < n; i++) b[i] -= t * v[i];
			}
			coefficients = new double[m];
			for (int k = m - 1; k >= 0; k--)
			{
				double s = b[k];
				for (int j = k + 1; j < m; j++) s -= a[k, j] * coefficients[j];
				coefficients[k] = s / a[k, k];
			}
			double[] c = coefficients;
			double[] fitted = x.Select(v => c.Select((ci, j) => ci * Math.Pow(v, j)).Sum()).ToArray();
			mse = MeanSquaredError(fitted, y);
			return fitted;
		}

		private static double MeanSquaredError(double[] fitted, double[] y)
		{
			double sum = 0;
			for (int i = 0; i < y.Length; i++)
				sum += (fitted[i] - y[i]) * (fitted[i] - y[i]);
			return sum / y.Length;
		}
	}
}
