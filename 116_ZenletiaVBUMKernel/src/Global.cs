namespace Zenletia.VBUMKernel
{
    /// <summary>
    /// This is the container object for all global settings
    /// for the Kernel and Plugin infrastructure.
    /// </summary>
    public class Global
	{
        /// <summary>
        /// Set by the static constructor, so the first use of Global scans and loads all plugins.
        /// </summary>
        public static PluginServices Plugins;

        static Global() {
            Plugins = new PluginServices();
        }
        public static bool ProtectedCode()
        {
            return true;
        }
        public static bool IsDeveloperEdition
        {
            get { return false; }
        }
	}
}
