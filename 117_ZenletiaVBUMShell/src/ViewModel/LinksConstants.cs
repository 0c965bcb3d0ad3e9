/*
 * Fixed web addresses kept as string constants; the license-download one ends with an empty email
 * query parameter, so a value has to be appended before use.
 */
namespace Zenletia.VBUMShell.ViewModel
{
    public class LinksConstants
    {
        public const string VBUC_GETTING_STARTED = "https://docs.vendor.example/vbuc/";
        public const string DOWNLOAD_LICENSE_BY_EMAIL = "http://licenses.vendor.example/Licenses/Download?email=";
        public const string VBUC_SUPPORT = "https://www.vendor.example/support";
        public const string WEBMAP_WEBSITE = "https://www.vendor.example/products/app-migrations/webmap/";
        public const string NEXT_STEPS_WEBSITE = "https://links.vendor.example/next-steps";
    }
}
