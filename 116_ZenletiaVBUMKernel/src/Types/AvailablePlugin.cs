/*
 * Holds one loaded plugin and the path of the assembly it came from. Instance starts null and
 * AssemblyPath starts empty, and both are plain settable properties. AvailablePlugins.Find reads
 * Instance.Name, so Instance must be set before the plugin is searched.
 */
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.Types
{
    public class AvailablePlugin
    {
        #region Fields
        private IPlugin myInstance = null;
        private string myAssemblyPath = "";
        #endregion

        #region Properties
        public IPlugin Instance
        {
            get
            {
                return myInstance;
            }
            set
            {
                myInstance = value;
            }
        }

        public string AssemblyPath
        {
            get
            {
                return myAssemblyPath;
            }
            set
            {
                myAssemblyPath = value;
            }
        }
        #endregion
    }
}
