namespace Zenletia.VBUMKernel.SolutionManagement
{
    using System;
    using System.Reflection;
    using Zenletia.Resources;
    using Zenletia.Resources.Intefaces;

    public static class GlobalStringDefs
    {
        private static IResourceManager resources;

        /// <summary>
        /// The setter lets a caller supply its own manager, which skips the lazy load; setting it
        /// to null makes the next read load again.
        /// </summary>
        public static IResourceManager Resources
        {
            get
            {
                if (resources == null)
                {
                    InitializeResources();
                }
                return resources;
            }
            set
            {
                resources = value;
            }
        }

        /// <summary>
        /// Reports whether a manager was obtained. An exception is written to the console and
        /// leaves resources unchanged, so the getter may still return null.
        /// </summary>
        private static bool InitializeResources()
        {
            bool initialized = false;
            try
            {
                ResxManager manager = ResxManager.Instance;
                if (Global.IsDeveloperEdition)
                {
                    resources = manager.LoadResources("ResourceLibDE");
                }
                else
                {
                    resources = manager.LoadResources("ResourceLib");
                }
                initialized = resources != null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                initialized = false;
            }
            return initialized;
        }

        public static string PRODUCTNAME
        {
            get
            {
                string productName = Zenletia.StringResources.Default.ProductName;
                if (!string.IsNullOrEmpty(productName))
                {
                    // GetEntryAssembly can be null when the process was not started from a managed
                    // entry point; in that case the version of the assembly containing this code
                    // is used.
                    if (Assembly.GetEntryAssembly() != null)
                    {
                        productName = string.Format(productName, Assembly.GetEntryAssembly().GetName().Version.ToString());
                    }
                    else if (Assembly.GetExecutingAssembly() != null)
                    {
                        productName = string.Format(productName, Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    }
                }
                return productName;
            }
        }

        public static string COPYRIGHTINFO
        {
            get { return Zenletia.StringResources.Default.CopyrightInfo; }
        }

        public static string MSCOPYRIGHTINFO
        {
            get { return Zenletia.StringResources.Default.MsCopyrightInfo; }
        }

        public static string CONFIGURATIONFILE
        {
            get { return Resources.LoadString("CONFIGURATIONFILE"); }
        }
    }
}
