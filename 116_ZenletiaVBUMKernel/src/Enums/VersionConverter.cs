using Zenletia.VBUMKernel.SolutionManagement;

namespace Zenletia.VBUMKernel.Enums
{
    /// <summary>
    /// Maps a Visual Studio version to one of the supported ones.
    /// </summary>
    public static class VersionConverter
    {
        /// <summary>
        /// Translates a visual studio version object into its standard equivalent.
        /// </summary>
        /// <param name="version">The version to be translated</param>
        /// <returns>The standard representation of the visual studio version</returns>
        public static VisualStudioVersion ToVersionStandard(this VisualStudioVersion version)
        {
            switch (version)
            {
                case VisualStudioVersion.VisualStudio2017:
                    return VisualStudioVersion.VisualStudio2017;
                case VisualStudioVersion.VisualStudio2019:
                    return VisualStudioVersion.VisualStudio2019;
                case VisualStudioVersion.VisualStudio2022:
                    return VisualStudioVersion.VisualStudio2022;
                // Any version other than 2017 and 2019 falls back to 2022.
                default:
                    return VisualStudioVersion.VisualStudio2022;
            }
        }
    }
}
