/*
 * Wraps National Instruments analysis routines behind loosely typed methods. Each filter method
 * turns its input into double[] through ManageObjectsArrays.ConvertObjectToDoubleArray and
 * converts the other object arguments with Convert. It then builds a fresh IIR filter and filters
 * the whole signal in one call, so no filter state carries over between calls. PeakDetector
 * differs: the detector it creates is kept in a field and reused until a call asks for a new one.
 * The rest pass arguments on to SignalProcessing, ScaledWindow and the spectral measurement
 * classes.
 */
namespace UpgradeHelpers.CWUIControls
{
    using System;
    using NationalInstruments.Analysis.Dsp;
    using NationalInstruments.Analysis.Dsp.Filters;
    using NationalInstruments.Analysis.Monitoring;
    using NationalInstruments.Analysis.SpectralMeasurements;
    using System.Text;

    public class CWDSP
    {

        /// <summary>
        /// This is the only filter method that catches exceptions. Any failure while building or
        /// running the filter returns the converted but unfiltered signal. Failures in
        /// ConvertObjectToDoubleArray happen before the try block and still reach the caller.
        /// </summary>
        public double[] BwLPF(object inputData, object samplingFrequency, object cutoffFrequency, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);
            try
            {
                // Convert.ToInt32 rounds a fractional order to the nearest even integer, so 2.5
                // becomes 2 and 3.5 becomes 4. A null order becomes 0.
                IirFilterBase bwLowpassFilter = new ButterworthLowpassFilter(Convert.ToInt32(filterOrder),
                    Convert.ToDouble(samplingFrequency), Convert.ToDouble(cutoffFrequency));

                return bwLowpassFilter.FilterData(signal);
            }
            catch (Exception)
            {
                return signal;
            }
        }

        /// <summary>
        /// Same argument handling as BwLPF but with no catch, so errors from building or running
        /// the filter reach the caller.
        /// </summary>
        public double[] BwHPF(object inputData, object samplingFrequency, object cutoffFrequency, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase bwHighpassFilter = new ButterworthHighpassFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(cutoffFrequency));

            return bwHighpassFilter.FilterData(signal);
        }

        /// <summary>
        /// The lower cutoff comes before the upper one in the constructor. With sampling 1000,
        /// lower 50, upper 200 and order 4, the band kept is 50 to 200 in the units of the sampling
        /// frequency.
        /// </summary>
        public double[] BwBPF(object inputData, object samplingFrequency, object lowerCutoffFrequency, object upperCutoffFrequency, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase bwBandpassFilter = new ButterworthBandpassFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(lowerCutoffFrequency),
                Convert.ToDouble(upperCutoffFrequency));

            return bwBandpassFilter.FilterData(signal);
        }

        /// <summary>
        /// Takes the same values in the same order as BwBPF, but the band between the two cutoffs
        /// is removed rather than kept.
        /// </summary>
        public double[] BwBSF(object inputData, object samplingFrequency, object lowerCutoffFrequency, object upperCutoffFrequency, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase bwBandstopFilter = new ButterworthBandstopFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(lowerCutoffFrequency),
                Convert.ToDouble(upperCutoffFrequency));

            return bwBandstopFilter.FilterData(signal);
        }

        /// <summary>
        /// The ripple goes last to the constructor, after the cutoff, even though filterOrder is
        /// the caller's last parameter.
        /// </summary>
        public double[] ChLPF(object inputData, object samplingFrequency, object cutoffFrequency, object passbandRipple, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase chLowpassFilter = new ChebyshevLowpassFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(cutoffFrequency),
                Convert.ToDouble(passbandRipple));

            return chLowpassFilter.FilterData(signal);
        }

        /// <summary>
        /// stopbandRipple is passed in the fourth constructor position, the slot ChLPF uses for its
        /// ripple value.
        /// </summary>
        public double[] ChHPF(object inputData, object samplingFrequency, object cutoffFrequency, object stopbandRipple, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase chHighpassFilter = new ChebyshevHighpassFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(cutoffFrequency),
                Convert.ToDouble(stopbandRipple));

            return chHighpassFilter.FilterData(signal);
        }

        /// <summary>
        /// Constructor order is filter order, sampling rate, lower cutoff, upper cutoff, then
        /// ripple. The caller's parameter list puts ripple before order instead.
        /// </summary>
        public double[] ChBPF(object inputData, object samplingFrequency, object lowerCutoffFrequency, object upperCutoffFrequency, object stopbandRipple, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase chBandpassFilter = new ChebyshevBandpassFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(lowerCutoffFrequency),
                Convert.ToDouble(upperCutoffFrequency), Convert.ToDouble(stopbandRipple));

            return chBandpassFilter.FilterData(signal);
        }

        /// <summary>
        /// Mirrors ChBPF in argument handling, with a band-stop filter.
        /// </summary>
        public double[] ChBSF(object inputData, object samplingFrequency, object lowerCutoffFrequency, object upperCutoffFrequency, object stopbandRipple, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase chBandstopFilter = new ChebyshevBandstopFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(lowerCutoffFrequency),
                Convert.ToDouble(upperCutoffFrequency), Convert.ToDouble(stopbandRipple));

            return chBandstopFilter.FilterData(signal);
        }

        /// <summary>
        /// Stopband attenuation fills the position the Chebyshev methods use for ripple; the rest
        /// of the argument handling is the same.
        /// </summary>
        public double[] InvChLPF(object inputData, object samplingFrequency, object cutoffFrequency, object stopbandAttenuation, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase invchLowpassFilter = new InverseChebyshevLowpassFilter(Convert.ToInt32(filterOrder),
               Convert.ToDouble(samplingFrequency), Convert.ToDouble(cutoffFrequency),
               Convert.ToDouble(stopbandAttenuation));

            return invchLowpassFilter.FilterData(signal);
        }

        public double[] InvChHPF(object inputData, object samplingFrequency, object cutoffFrequency, object stopbandAttenuation, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase invchHighpassFilter = new InverseChebyshevHighpassFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(cutoffFrequency),
                Convert.ToDouble(stopbandAttenuation));

            return invchHighpassFilter.FilterData(signal);
        }

        /// <summary>
        /// The two cutoffs are followed by the attenuation value, as in the Chebyshev band-pass
        /// case.
        /// </summary>
        public double[] InvChBPF(object inputData, object samplingFrequency, object lowerCutoffFrequency, object upperCutoffFrequency, object stopbandAttenuation, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase invchBandpassFilter = new InverseChebyshevBandpassFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(lowerCutoffFrequency),
                Convert.ToDouble(upperCutoffFrequency), Convert.ToDouble(stopbandAttenuation));

            return invchBandpassFilter.FilterData(signal);
        }

        public double[] InvChBSF(object inputData, object samplingFrequency, object lowerCutoffFrequency, object upperCutoffFrequency, object stopbandAttenuation, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase invchBandstopFilter = new InverseChebyshevBandstopFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(lowerCutoffFrequency),
                Convert.ToDouble(upperCutoffFrequency), Convert.ToDouble(stopbandAttenuation));

            return invchBandstopFilter.FilterData(signal);
        }

        /// <summary>
        /// Elliptic filters take both values after the cutoff: stopbandRipple first, then
        /// stopbandAttenuation.
        /// </summary>
        public double[] ElpLPF(object inputData, object samplingFrequency, object cutoffFrequency, object stopbandRipple, object stopbandAttenuation, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase elpLowpassFilter = new EllipticLowpassFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(cutoffFrequency),
                Convert.ToDouble(stopbandRipple), Convert.ToDouble(stopbandAttenuation));

            return elpLowpassFilter.FilterData(signal);
        }

        public double[] ElpHPF(object inputData, object samplingFrequency, object cutoffFrequency, object stopbandRipple, object stopbandAttenuation, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase elpHighpassFilter = new EllipticHighpassFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(cutoffFrequency),
                Convert.ToDouble(stopbandRipple), Convert.ToDouble(stopbandAttenuation));

            return elpHighpassFilter.FilterData(signal);
        }

        /// <summary>
        /// Six numeric arguments reach the constructor in this order: filter order, sampling rate,
        /// lower cutoff, upper cutoff, ripple, attenuation.
        /// </summary>
        public double[] ElpBPF(object inputData, object samplingFrequency, object lowerCutoffFrequency, object upperCutoffFrequency, object stopbandRipple, object stopbandAttenuation, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase elpBandpassFilter = new EllipticBandpassFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(lowerCutoffFrequency),
                Convert.ToDouble(upperCutoffFrequency), Convert.ToDouble(stopbandRipple),
                Convert.ToDouble(stopbandAttenuation));

            return elpBandpassFilter.FilterData(signal);
        }

        public double[] ElpBSF(object inputData, object samplingFrequency, object lowerCutoffFrequency, object upperCutoffFrequency, object stopbandRipple, object stopbandAttenuation, object filterOrder)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            IirFilterBase elpBandstopFilter = new EllipticBandstopFilter(Convert.ToInt32(filterOrder),
                Convert.ToDouble(samplingFrequency), Convert.ToDouble(lowerCutoffFrequency),
                Convert.ToDouble(upperCutoffFrequency), Convert.ToDouble(stopbandRipple),
                Convert.ToDouble(stopbandAttenuation));

            return elpBandstopFilter.FilterData(signal);
        }

        /// <summary>
        /// dt is the spacing between samples; the initial and final condition values go to
        /// SignalProcessing.Integrate unchanged.
        /// </summary>
        public double[] Integrate(object inputData, object dt, object initialCondition, object finalCondition)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            return SignalProcessing.Integrate(signal, Convert.ToDouble(dt), Convert.ToDouble(initialCondition),
                Convert.ToDouble(finalCondition));
        }

        public double[] Decimate(object inputData, object decimatingFactor, int averagingOn)
        {
            double[] signal = ManageObjectsArrays.ConvertObjectToDoubleArray(inputData);

            // A fractional factor is rounded by Convert.ToInt32, so 2.5 becomes 2.
            int ddRatio = Convert.ToInt32(decimatingFactor);

            int Average;
            // averagingOn acts as a C-style flag: 0 turns averaging off, and any other value, for
            // example 3 or -1, turns it on.
            if (averagingOn == 0)
                Average = 0;
            else
                Average = 1;

            return SignalProcessing.Decimate(signal, ddRatio, Convert.ToBoolean(Average));

        }

        /// <summary>
        /// Pass Initialize true on the first call to build a detector from Threshold, Width and
        /// PeaksOrValleys. Later calls with Initialize false keep feeding the same stored detector,
        /// with endOfData marking the last block. A call with Initialize false before any
        /// initializing call throws NullReferenceException.
        /// </summary>
        public void PeakDetector(object signalIn, object Threshold, object Width, int PeaksOrValleys, bool Initialize, bool endOfData, out double[] locations, out double[] amplitudes, out double[] secondDerivatives)
        {
            double[] signalToAnalyze = ManageObjectsArrays.ConvertObjectToDoubleArray(signalIn);
            double[] retLocations = null;
            double[] retamplitudes = null;
            double[] retsecondDerivatives = null;
           
            // PeaksOrValleys is cast straight to PeakPolarity with no range check, so the int must
            // equal the numeric value of the wanted enum member.
            if (Initialize == true)
            {
                //Create an instance of the PeakDetector instance
                peakDetector = new PeakDetector(Convert.ToDouble(Threshold),
                    Convert.ToInt32(Width),
                    (NationalInstruments.Analysis.Monitoring.PeakPolarity)PeaksOrValleys);
            }

            //Find the peaks in the waveform
            peakDetector.Detect(signalToAnalyze, endOfData, out retamplitudes, out retLocations, out retsecondDerivatives);

            // Detect fills amplitudes before locations; these assignments route each result to the
            // out parameter with the matching name.
            locations = retLocations;
            secondDerivatives = retsecondDerivatives;
            amplitudes = retamplitudes;
        }
        /// <summary>
        /// Lives across calls and is replaced only when Initialize is true, so one CWDSP instance
        /// tracks a single peak search at a time.
        /// </summary>
        PeakDetector peakDetector;
		
		
        /// <summary>
        /// Both estimates come straight back through the out parameters of
        /// Measurements.ACDCEstimator.
        /// </summary>
        public void ACDCEstimator(double[] signal, out double acEstimate, out double dcEstimate)
        {
            NationalInstruments.Analysis.SpectralMeasurements.Measurements.ACDCEstimator(signal, out acEstimate, out dcEstimate);
        }

        /// <summary>
        /// Applies the window chosen by the WindowType code to inputData. It reports the window's
        /// equivalent noise bandwidth and coherent gain, the kind of values SpectrumUnitConversion
        /// takes as inputs. outputData refers to the same array object as inputData, not a copy.
        /// </summary>
        public void ScaledWindow(double[] inputData, object WindowType, out double[] outputData, out double ENBW, out double CoherentGain)
        {
            ScaledWindow scaledWindow = null;

            // WindowType goes through Convert.ToInt32, so 1, 1.0 or "1" all select the Hanning
            // window. Codes 0 and 10 both give a rectangular window.
            switch (Convert.ToInt32(WindowType))
            {
                case 0:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateRectangularWindow();
                    break;
                case 1:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateHanningWindow();
                    break;
                case 2:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateHammingWindow();
                    break;
                case 3:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanHarrisWindow();
                    break;
                case 4:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateExactBlackmanWindow();
                    break;
                case 5:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanWindow();
                    break;
                case 6:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateFlatTopWindow();
                    break;
                case 7:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanHarris4TermWindow();
                    break;
                case 8:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanHarris7TermWindow();
                    break;
                case 9:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateLowSideLobeWindow();
                    break;
                case 30:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateTriangleWindow();
                    break;
                case 60:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateKaiserWindow();
                    break;
                case 61:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateDolphChebyshevWindow();
                    break;
                case 62:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateGaussianWindow();
                    break;
                // Any unlisted code leaves scaledWindow null, so Apply below throws
                // NullReferenceException.
                case 10:
                    //Uniform
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateRectangularWindow();
                    break;
                case 11:
                    scaledWindow = NationalInstruments.Analysis.Dsp.ScaledWindow.CreateBlackmanNuttallWindow();
                    break;
            }
            scaledWindow.Apply(inputData, out ENBW, out CoherentGain);
            outputData = inputData;
        }

        /// <summary>
        /// df is the frequency spacing of the returned spectrum, which the library produces from
        /// the signal and dt.
        /// </summary>
        public void AutoPowerSpectrum(double[] signal, double dt, out double[] AutoSpectrum, out double df)
        {
            AutoSpectrum = NationalInstruments.Analysis.SpectralMeasurements.Measurements.AutoPowerSpectrum(signal, dt, out df);
        }

        /// <summary>
        /// Magnitude and phase come back as separate arrays, together with df.
        /// </summary>
        public void CrossPowerSpectrum(double[] signalX, double[] signalY, double dt, out double[] magnitudeSxy, out double[] phaseSxy, out double df)
        {
            NationalInstruments.Analysis.SpectralMeasurements.Measurements.CrossPowerSpectrum(signalX, signalY, dt, out magnitudeSxy, out phaseSxy, out df);
        }

        /// <summary>
        /// The three int codes are cast to SpectrumType, ScalingMode and DisplayUnits with no range
        /// check. equivalentNoiseBandWidth and coherentGain match the values ScaledWindow reports.
        /// </summary>
        public void SpectrumUnitConversion(double[] spectrum, int spectrumType, int scalingMode, int displayUnit, double df,
            double equivalentNoiseBandWidth, double coherentGain, out double[] ConvertedSpectrum)
        {
            // The StringBuilder receives text from the library that this method never returns, so
            // only the converted values reach the caller.
            StringBuilder windowString = new StringBuilder();

            //converts spectrum between different units
            ConvertedSpectrum = NationalInstruments.Analysis.SpectralMeasurements.Measurements.SpectrumUnitConversion(spectrum, (SpectrumType)spectrumType,
                (ScalingMode)scalingMode, (DisplayUnits)displayUnit, df, equivalentNoiseBandWidth, coherentGain, windowString);

            return;
        }

        /// <summary>
        /// stimulus and response are both taken as sampled at dt; magnitude, phase and df come from
        /// TransferFunction.Compute.
        /// </summary>
        public void TransferFunction(double[] stimulus, double[] response, double dt, out double[] magnitudeTransfer, out double[] phaseTransfer, out double df)
        {
            NationalInstruments.Analysis.SpectralMeasurements.TransferFunction.Compute(stimulus, response, dt,
                out magnitudeTransfer, out phaseTransfer, out df);
        }


    }
}
