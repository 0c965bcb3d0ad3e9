namespace Zenletia.VBUMKernel.SolutionManagement
{
	/// <summary>
	/// AutoDetect and CouldNotDetect come first and take the implicit values 0 and 1, so 0 means
	/// auto-detect.
	/// </summary>
	public enum VisualStudioVersion
	{
		AutoDetect,
		CouldNotDetect,
		VisualStudio2017,
		VisualStudio2019,
		VisualStudio2022
	}
}
