// Stand-in for a National Instruments DAQmx task, its channels, timing, stream and reader (a stand-in, not
// the vendor's code), over the simulated devices of DaqSystem.Local.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace NationalInstruments.DAQmx
{
	public class AIChannel
	{
		internal AIChannel(string physicalChannel, string name, double minimum, double maximum)
		{
			PhysicalName = physicalChannel;
			VirtualName = name;
			Minimum = minimum;
			Maximum = maximum;
		}

		public string PhysicalName { get; private set; }
		public string VirtualName { get; private set; }
		public double Minimum { get; private set; }
		public double Maximum { get; private set; }
	}

	public class AIChannelCollection
	{
		internal readonly List<AIChannel> Channels = new List<AIChannel>();

		/// <summary>Adds a voltage channel on each physical channel of a list such as "Dev1/ai0:2,Dev1/ai5".</summary>
		public AIChannel CreateVoltageChannel(string physicalChannelName, string nameToAssignChannel, AITerminalConfiguration terminalConfiguration, double minimumValue, double maximumValue, AIVoltageUnits units)
		{
			// Terminal configuration and units are ignored by this stub, whereas DAQmx applies
			// them to the channel.
			AIChannel first = null;
			string[] known = DaqSystem.Local.GetPhysicalChannels(PhysicalChannelTypes.AI, PhysicalChannelAccess.External);
			foreach (string part in physicalChannelName.Split(',').Select(s => s.Trim()))
			{
				foreach (string channel in Expand(part))
				{
					if (!known.Contains(channel, StringComparer.OrdinalIgnoreCase))
						throw new DaqException("Physical channel does not exist: " + channel);
					AIChannel created = new AIChannel(channel, nameToAssignChannel, minimumValue, maximumValue);
					Channels.Add(created);
					first = first ?? created;
				}
			}
			return first;
		}

		private static IEnumerable<string> Expand(string part)
		{
			int colon = part.LastIndexOf(':');
			int ai = part.LastIndexOf("ai", StringComparison.OrdinalIgnoreCase);
			if (colon < 0 || ai < 0)
				return new[] { part };
			int from = int.Parse(part.Substring(ai + 2, colon - ai - 2));
			int to = int.Parse(part.Substring(colon + 1));
			return Enumerable.Range(Math.Min(from, to), Math.Abs(to - from) + 1).Select(i => part.Substring(0, ai + 2) + i);
		}
	}

	public class Timing
	{
		public string SampleClockSource { get; private set; }
		public double SampleClockRate { get; private set; }
		public SampleQuantityMode SampleQuantityMode { get; private set; }
		public long SamplesPerChannel { get; private set; }

		/// <summary>
		/// The active edge is ignored by this stub, whereas DAQmx samples on the edge given.
		/// </summary>
		public void ConfigureSampleClock(string signalSource, double rate, SampleClockActiveEdge activeEdge, SampleQuantityMode sampleMode, int samplesPerChannel)
		{
			if (rate <= 0)
				throw new DaqException("Sample clock rate must be positive.");
			SampleClockSource = signalSource;
			SampleClockRate = rate;
			SampleQuantityMode = sampleMode;
			SamplesPerChannel = samplesPerChannel;
		}
	}

	public class DaqStream
	{
		private readonly Task task;
		private string channelsToRead;

		internal DaqStream(Task task)
		{
			this.task = task;
		}

		internal Task Task
		{
			get { return task; }
		}

		/// <summary>The channels read, by virtual or physical name, comma separated; all of them by default.</summary>
		public string ChannelsToRead
		{
			get { return channelsToRead ?? string.Join(",", task.AIChannels.Channels.Select(c => c.PhysicalName)); }
			set { channelsToRead = value; }
		}

		public long NumberOfInputChannels
		{
			get { return ReadChannels().Count; }
		}

		internal List<AIChannel> ReadChannels()
		{
			string[] names = ChannelsToRead.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
			return task.AIChannels.Channels.Where(c => names.Contains(c.PhysicalName, StringComparer.OrdinalIgnoreCase) || names.Contains(c.VirtualName)).ToList();
		}
	}

	public class Task : IDisposable
	{
		private bool disposed;

		public Task(string name)
		{
			Name = name;
			AIChannels = new AIChannelCollection();
			Timing = new Timing();
			Stream = new DaqStream(this);
		}

		public string Name { get; private set; }
		public AIChannelCollection AIChannels { get; private set; }
		public Timing Timing { get; private set; }
		public DaqStream Stream { get; private set; }
		public bool IsRunning { get; private set; }
		internal long SamplesRead { get; set; }

		public void Start()
		{
			Check();
			if (AIChannels.Channels.Count == 0)
				throw new DaqException("The task has no channels.");
			IsRunning = true;
		}

		public void Stop()
		{
			IsRunning = false;
		}

		internal void Check()
		{
			if (disposed)
				throw new ObjectDisposedException(Name);
		}

		public void Dispose()
		{
			IsRunning = false;
			disposed = true;
		}
	}

	public class AnalogMultiChannelReader
	{
		private readonly DaqStream stream;
		private readonly SynchronizationContext context;

		public AnalogMultiChannelReader(DaqStream stream)
		{
			this.stream = stream;
			context = SynchronizationContext.Current;
		}

		/// <summary>When true, the read callback runs on the thread that made the reader.</summary>
		public bool SynchronizeCallbacks { get; set; }

		private class ReadResult : IAsyncResult
		{
			public readonly ManualResetEvent Done = new ManualResetEvent(false);
			public double[,] Data;
			public Exception Error;
			public object AsyncState { get; set; }
			public WaitHandle AsyncWaitHandle { get { return Done; } }
			public bool CompletedSynchronously { get { return false; } }
			public bool IsCompleted { get; set; }
		}

		/// <summary>Reads samplesPerChannel samples of every channel in the background.</summary>
		public IAsyncResult BeginReadMultiSample(int samplesPerChannel, AsyncCallback callback, object state)
		{
			ReadResult result = new ReadResult { AsyncState = state };
			ThreadPool.QueueUserWorkItem(_ =>
			{
				try
				{
					result.Data = ReadMultiSample(samplesPerChannel);
				}
				catch (Exception e)
				{
					result.Error = e;
				}
				result.IsCompleted = true;
				result.Done.Set();
				if (callback == null)
					return;
				if (SynchronizeCallbacks && context != null)
					context.Post(s => callback(result), null);
				else
					callback(result);
			});
			return result;
		}

		/// <summary>The data of a read, one row per channel; rethrows the read's error.</summary>
		public double[,] EndReadMultiSample(IAsyncResult asyncResult)
		{
			ReadResult result = (ReadResult)asyncResult;
			result.Done.WaitOne();
			if (result.Error != null)
				throw new DaqException(result.Error.Message);
			return result.Data;
		}

		public double[,] ReadMultiSample(int samplesPerChannel)
		{
			Task task = stream.Task;
			task.Check();
			// This stub throws for a task that is not running, whereas DAQmx starts the task
			// implicitly for the read.
			if (!task.IsRunning)
				throw new DaqException("The task is not running.");
			List<AIChannel> channels = stream.ReadChannels();
			double rate = task.Timing.SampleClockRate > 0 ? task.Timing.SampleClockRate : 1000;
			double[,] data = new double[channels.Count, samplesPerChannel];
			for (int c = 0; c < channels.Count; c++)
			{
				double amplitude = (channels[c].Maximum - channels[c].Minimum) / 4;
				double offset = (channels[c].Maximum + channels[c].Minimum) / 2;
				for (int i = 0; i < samplesPerChannel; i++)
					data[c, i] = offset + amplitude * Math.Sin(2 * Math.PI * (1 + c) * (task.SamplesRead + i) / rate);
			}
			task.SamplesRead += samplesPerChannel;
			return data;
		}
	}
}
