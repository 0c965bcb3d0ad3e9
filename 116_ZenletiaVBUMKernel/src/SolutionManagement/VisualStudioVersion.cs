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
		VisualStudio2022,
		// Names the shell and the command line use.
		[System.Xml.Serialization.XmlIgnore] Default = AutoDetect,
		[System.Xml.Serialization.XmlIgnore] Auto = AutoDetect,
		[System.Xml.Serialization.XmlIgnore] All = AutoDetect,
		[System.Xml.Serialization.XmlIgnore] VS15 = VisualStudio2017,
		[System.Xml.Serialization.XmlIgnore] VS2017 = VisualStudio2017,
		[System.Xml.Serialization.XmlIgnore] VS2019 = VisualStudio2019,
		[System.Xml.Serialization.XmlIgnore] VS2022 = VisualStudio2022,
		[System.Xml.Serialization.XmlIgnore] Visual_Studio_2022 = VisualStudio2022,
		// Older versions the shell still names; the kernel never detects them.
		VS2010 = 5,
		VS12 = 6,
		VS14 = 7,
		[System.Xml.Serialization.XmlIgnore] VS2015 = VS14,
	}
}
