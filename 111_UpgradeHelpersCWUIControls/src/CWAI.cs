/*
 * Wraps one DAQmx analog-input task for continuous voltage acquisition. InputMode,
 * ScanClockFrequency and NScans are read when Configure runs, so they must be set first. Configure
 * builds the task with a voltage channel and a continuous sample clock. Start starts that task
 * once and begins one asynchronous multi-sample read that reports to the caller's callback.
 * RunningAnalogTask holds the started task and blocks a second start. Stop clears it and disposes
 * the task, so Configure must run again before the next Start.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.DAQmx;

namespace UpgradeHelpers.CWUIControls
{
    public class CWAI
    {

        #region "  Constructors"

        public CWAI()
        {
            inputPhysicalChannel = DaqSystem.Local.GetPhysicalChannels(PhysicalChannelTypes.AI, PhysicalChannelAccess.External);

        }

        #endregion

        #region "  Fields "

        private string[] inputPhysicalChannel;
        private Task analogInputTask;
        AnalogMultiChannelReader reader;
        Task runningAnalogTask;
        AsyncCallback inputCallback;
        private string _channelString = string.Empty;
        CODataFrequency COData;
        private int _nscans;
        private int _scanClockFrenquency;
        private int _device;
		private AITerminalConfiguration _inputMode;

        #endregion

        #region "  Properties "

        public int NScans
        {
            get { return _nscans; }
            set { _nscans = value; }
        }

        /// <summary>
        /// Used twice: as the sample clock rate in ConfigureTiming, and as the samples-per-channel
        /// count of each read in Start.
        /// </summary>
        public int ScanClockFrequency
        {
            get { return _scanClockFrenquency; }
            set { _scanClockFrenquency = value; }
        }

        public int Device
        {
            get { return _device; }
            set { _device = value; }
        }

        public Task RunningAnalogTask
        {
            get { return runningAnalogTask; }
            set { runningAnalogTask = value; }
        }

        public AnalogMultiChannelReader Reader
        {
            get { return reader; }
            set { reader = value; }
        }

        /// <summary>
        /// Both accessors go straight to the task's stream, so they throw NullReferenceException
        /// until Configure has created analogInputTask.
        /// </summary>
        public string ChannelString
        {
            get { return analogInputTask.Stream.ChannelsToRead; }

            set { analogInputTask.Stream.ChannelsToRead = value; }
        }

        public AITerminalConfiguration InputMode
        {
            get { return _inputMode; }
            set { _inputMode = value; }
        }

        public int NChannels
        {
            get { return Convert.ToInt32(analogInputTask.Stream.NumberOfInputChannels); }
        }

        #endregion

        #region "  Methods "

        public void Start(AsyncCallback ar)
        {
            StartTask();
            this.inputCallback = new AsyncCallback(ar.Invoke);
            reader = new AnalogMultiChannelReader(analogInputTask.Stream);
            // Asks DAQmx to marshal the completion callback to the thread that created the reader,
            // which matters when the callback touches Windows Forms controls.
            reader.SynchronizeCallbacks = true;
            // The read size is ScanClockFrequency samples per channel, so at 1000 Hz each
            // completion carries 1000 samples per channel, about one second of data; the task goes
            // along as the async state object.
            reader.BeginReadMultiSample(ScanClockFrequency, this.inputCallback, analogInputTask);
        }

        public void Stop()
        {
            StopTask();
        }

        public void Configure(string deviceName, int minimum, int maximum)
        {
            
	        analogInputTask = new NationalInstruments.DAQmx.Task("Analog Input");

	        analogInputTask.AIChannels.CreateVoltageChannel(deviceName ,
		        "Analog Input", _inputMode, Convert.ToDouble(minimum),
                Convert.ToDouble(maximum), AIVoltageUnits.Volts);

            ConfigureTiming(deviceName);
        
        }

        private void ConfigureTiming(string deviceName)
        {
            // Takes the text before the first '/', so "Dev1/ai0" yields "Dev1", which
            // GetDeviceName then looks up through DAQmx.
            string DLSSerialNum = deviceName.Split('/')[0];
            string dev = "/" + GetDeviceName(DLSSerialNum) + "/";
            // The path "/<device>/" is built from the chassis name for CompactDAQ modules; the
            // sample clock uses the onboard clock source.
            analogInputTask.Timing.ConfigureSampleClock(string.Empty, Convert.ToDouble(ScanClockFrequency), SampleClockActiveEdge.Rising, SampleQuantityMode.ContinuousSamples, _nscans);
        }
        
        /// <summary>
        /// Translates physical device names to the chassis device name used by CompactDAQ devices
        /// </summary>
        public static string GetDeviceName(string deviceName)
        {
            var deviceObj = DaqSystem.Local.LoadDevice(deviceName);
            if (deviceObj.BusType == DeviceBusType.CompactDaq)
                return deviceObj.CompactDaqChassisDeviceName;
            return deviceName;
        }

        void StartTask()
        {
            // Only the first Start after Configure or Stop starts the task; a later Start while it
            // runs skips this and only issues another read.
            if (runningAnalogTask == null)
            {
                runningAnalogTask = analogInputTask;
                analogInputTask.Start();
            }
        }

        void StopTask()
        {
            // Clearing runningAnalogTask lets the next StartTask proceed, but analogInputTask is
            // disposed below, so Configure must create a new one first.
            runningAnalogTask = null;
            analogInputTask.Dispose();
        }

        #endregion

    }
}
