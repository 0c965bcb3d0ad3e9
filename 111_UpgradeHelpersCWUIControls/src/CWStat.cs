/*
 * Wraps statistics and curve fitting from the National Instruments analysis library in one
 * instance class. Mean first turns a loosely typed object into a double array through
 * ManageObjectsArrays, while the other methods take double arrays directly. The fit method is
 * fixed inside each call: least squares for linear and exponential fits, Householder for
 * polynomial fits.
 */
using System;
using NationalInstruments.Analysis;
using NationalInstruments.Analysis.Math;
using NationalInstruments.Analysis.SignalGeneration;
using NationalInstruments.Analysis.Monitoring;
using NationalInstruments.Analysis.Conversion;
using NationalInstruments.Analysis.Dsp.Filters;
using NationalInstruments.Analysis.Dsp.Windows;

namespace UpgradeHelpers.CWUIControls
{
    public class CWStat
    {
        /// <summary>
        /// The input must be an object[] of boxed doubles or a double[]; any other type converts to
        /// null before it reaches Statistics.Mean.
        /// </summary>
        public double Mean(Object inputData)
        {
            return Statistics.Mean(ManageObjectsArrays.ConvertObjectToDoubleArray(inputData));
        }
        public double[] LinFit(double[] inputXData, double[] inputYData, out double slope, out double intercept, out double residue)
        {
            return CurveFit.LinearFit(inputXData, inputYData, FitMethod.LeastSquare, out slope, out intercept, out residue);
        }

        /// <summary>
        /// The fitted values are returned, and the polynomial coefficients come back through the
        /// out array.
        /// </summary>
        public double[] PolyFit(double[] inputXData, double[] inputYData, int order, out double[] coefficients, out double mse)
        { return CurveFit.PolynomialFit(inputXData, inputYData, order,NationalInstruments.Analysis.Math.PolynomialFitAlgorithm.Householder, out coefficients, out mse); }

        /// <summary>
        /// The mean and the standard deviation come from two separate library calls, and each call
        /// walks the whole array.
        /// </summary>
        public void StdDev(double[] inputData, out double MeanValue, out double stdDev)
        {
            MeanValue = Statistics.Mean(inputData);
            stdDev = Statistics.StandardDeviation(inputData); ;
        }
        public double RMS(double[] inputData)
        {
            return Statistics.RootMeanSquared(inputData); ;
        }
        public void Variance(double[] inputData, out double meanValue, out double variance)
        {
            meanValue = Statistics.Mean(inputData);
            variance = Statistics.Variance(inputData);
        }
        public double[] ExpFit(double[] inputXData, double[] inputYData, out double amplitude, out double damping, out double residue)
        {
            return CurveFit.ExponentialFit(inputXData, inputYData, FitMethod.LeastSquare, out amplitude, out damping, out residue); ;
        }

    }
}
