// Stand-in for National Instruments analysis namespaces that upgraded code imports but whose members the
// helpers do not call (a stand-in, not the vendor's code); each holds one internal marker type.
namespace NationalInstruments.Analysis
{
	internal static class AnalysisNamespace { }
}

namespace NationalInstruments.Analysis.SignalGeneration
{
	internal static class SignalGenerationNamespace { }
}

namespace NationalInstruments.Analysis.Conversion
{
	internal static class ConversionNamespace { }
}

namespace NationalInstruments.Analysis.Dsp.Windows
{
	internal static class WindowsNamespace { }
}
