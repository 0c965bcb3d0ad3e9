using System.Drawing;
using System.IO;
using System.Reflection;
using Zenletia.Resources;
using Zenletia.Resources.Intefaces;

namespace Zenletia.VisualBasic.UpgradeExtensions.My
{
    /// <summary>
    /// The project resources of the upgrade extensions: the report strings (MWZ_*, the
    /// "ConversionReport" string set), the web project extension fragments and the report's
    /// expand/collapse images, both embedded beside this class.
    /// </summary>
    internal static class Resources
    {
        private static IResourceManager resourceManager;

        internal static IResourceManager ResourceManager
        {
            get
            {
                // Built on first read and kept for the process. There is no lock, so two first
                // readers may each load the set; the last write wins and later reads all see one
                // manager.
                if (resourceManager == null)
                    resourceManager = ResxManager.Instance.LoadResources("ConversionReport");
                return resourceManager;
            }
        }

        internal static string MWZ_WebProjectExtension
        {
            get { return ReadText("MWZ_WebProjectExtension.xml"); }
        }

        internal static string MWZ_WebUserProjectExtension
        {
            get { return ReadText("MWZ_WebUserProjectExtension.xml"); }
        }

        internal static Bitmap UpgradeReport_Minus
        {
            // Every read opens a fresh stream and returns a new Bitmap that the caller owns. The
            // stream is left open because a Bitmap made from a stream needs it for the image's
            // whole lifetime.
            get { return new Bitmap(Open("UpgradeReport_Minus.gif")); }
        }

        internal static Bitmap UpgradeReport_Plus
        {
            get { return new Bitmap(Open("UpgradeReport_Plus.gif")); }
        }

        private static Stream Open(string name)
        {
            // The resource name is this class's namespace, a dot, then the file, e.g.
            // "Zenletia.VisualBasic.UpgradeExtensions.My" + "." + "UpgradeReport_Plus.gif". An
            // unknown name yields a null stream, which makes both callers throw.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(Resources).Namespace + "." + name);
        }

        private static string ReadText(string name)
        {
            using (StreamReader reader = new StreamReader(Open(name)))
            {
                // Trim drops the whitespace and line breaks around the fragment.
                return reader.ReadToEnd().Trim();
            }
        }
    }
}
