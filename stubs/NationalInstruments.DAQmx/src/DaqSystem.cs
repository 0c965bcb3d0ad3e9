// Stand-in for National Instruments DAQmx (a stand-in, not the vendor's code). There is no DAQ hardware or
// driver here: the local system holds simulated devices, as DAQmx can, and a simulated analog input
// channel reads a sine wave (channel k at 1 + k Hz, amplitude within the channel's range).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace NationalInstruments.DAQmx
{
	public enum PhysicalChannelTypes { AI = 1, AO = 2, DILine = 4, DOLine = 8, CI = 16, CO = 32 }
	public enum PhysicalChannelAccess { Internal = 1, External = 2, All = 3 }
	public enum DeviceBusType { Pci, Pxi, Usb, CompactDaq, Unknown }
	public enum AITerminalConfiguration { Rse = 10083, Nrse = 10078, Differential = 10106, Pseudodifferential = 12529 }
	public enum AIVoltageUnits { Volts = 10348 }
	public enum SampleClockActiveEdge { Rising = 10280, Falling = 10171 }
	public enum SampleQuantityMode { FiniteSamples = 10178, ContinuousSamples = 10123, HardwareTimedSinglePoint = 12522 }

	public class DaqException : Exception
	{
		public DaqException(string message) : base(message)
		{
		}
	}

	public class Device
	{
		internal Device(string name, DeviceBusType busType, string chassis, int aiChannels)
		{
			DeviceID = name;
			BusType = busType;
			CompactDaqChassisDeviceName = chassis;
			AIPhysicalChannels = Enumerable.Range(0, aiChannels).Select(i => name + "/ai" + i).ToArray();
		}

		public string DeviceID { get; private set; }
		public DeviceBusType BusType { get; private set; }
		public string CompactDaqChassisDeviceName { get; private set; }
		public string[] AIPhysicalChannels { get; private set; }
	}

	public class DaqSystem
	{
		private static readonly DaqSystem local = new DaqSystem();
		private readonly List<Device> devices = new List<Device>
		{
			new Device("Dev1", DeviceBusType.Pci, "", 8),
			new Device("cDAQ1Mod1", DeviceBusType.CompactDaq, "cDAQ1", 4)
		};

		public static DaqSystem Local
		{
			get { return local; }
		}

		public string[] Devices
		{
			get { return devices.Select(d => d.DeviceID).ToArray(); }
		}

		public string[] GetPhysicalChannels(PhysicalChannelTypes types, PhysicalChannelAccess access)
		{
			if ((types & PhysicalChannelTypes.AI) == 0 || (access & PhysicalChannelAccess.External) == 0)
				return new string[0];
			return devices.SelectMany(d => d.AIPhysicalChannels).ToArray();
		}

		public Device LoadDevice(string deviceName)
		{
			Device device = devices.FirstOrDefault(d => string.Equals(d.DeviceID, deviceName, StringComparison.OrdinalIgnoreCase));
			if (device == null)
				throw new DaqException("Device identifier is invalid: " + deviceName);
			return device;
		}
	}
}
