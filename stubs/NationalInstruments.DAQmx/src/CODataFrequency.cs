// Stand-in for National Instruments DAQmx counter-output frequency data (a stand-in, not the vendor's code).
namespace NationalInstruments.DAQmx
{
	public struct CODataFrequency
	{
		public CODataFrequency(double frequency, double dutyCycle)
		{
			Frequency = frequency;
			DutyCycle = dutyCycle;
		}

		public double Frequency { get; private set; }
		public double DutyCycle { get; private set; }
	}
}
