/*
 * Finds plugin assemblies in a Plugins folder under the application base directory, creates and
 * initializes one instance of every public, non-abstract type implementing IPlugin, and keeps them
 * in AvailablePlugins; those that also implement ICodeReviewPlugin are listed again in
 * CodePlugins. The constructor runs discovery at once, and Global builds one of these in its
 * static constructor, so plugins load the first time Global is touched. ClosePlugins disposes the
 * instances and empties AvailablePlugins but does not clear CodePlugins.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Zenletia.VBUMKernel.Types;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel.Interfaces;


namespace Zenletia.VBUMKernel
{
    public class PluginServices
    {
        private List<ICodeReviewPlugin> colCodePlugins = new List<ICodeReviewPlugin>();
        private AvailablePlugins colAvailablePlugins = new AvailablePlugins();
        private bool codeReviewEnabled;

        public PluginServices()
        {

            FindPlugins();
            CodeReviewEnabled = true;
        }

        public bool CodeReviewEnabled
        {
            get { return codeReviewEnabled; }
            set { codeReviewEnabled = value; }
        }

        public List<ICodeReviewPlugin> CodePlugins
        {
            get { return colCodePlugins; }
            set { colCodePlugins = value; }
        }

        public AvailablePlugins AvailablePlugins
        {
            get { return colAvailablePlugins; }
        }

        /// <summary>
        /// If the Plugins folder is absent, nothing is cleared or loaded, so lists from an earlier
        /// call stay as they were.
        /// </summary>
        public void FindPlugins()
        {
            String tempAssemblyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");
            if (Directory.Exists(tempAssemblyPath))
            {
                FindPlugins(tempAssemblyPath);
            }
        }

        /// <summary>
        /// Both lists are cleared first, so a repeat call replaces rather than adds; only *.dll
        /// files directly in the folder are loaded, not those in subfolders.
        /// </summary>
        public void FindPlugins(string Path)
        {
            colAvailablePlugins.Clear();
            colCodePlugins.Clear();
            Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, "START Loading available plugins...");
            foreach (string FileName in Directory.GetFiles(Path, "*.dll"))
            {
                FileInfo Fl = new FileInfo(FileName);
                AddPlugin(FileName);
            }
            Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG,"END Loading available plugins.");
            foreach (AvailablePlugin ap in colAvailablePlugins)
            {
                if(ap.Instance is ICodeReviewPlugin)
                    colCodePlugins.Add((ICodeReviewPlugin)ap.Instance);
            }
        }
        public void ClosePlugins()
        {
            Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG,"Closing plugins...");
            foreach (AvailablePlugin ap in colAvailablePlugins)
            {
                ap.Instance.Dispose();
                ap.Instance = null;
            }
            colAvailablePlugins.Clear();
        }

        /// <summary>
        /// Any exception from loading the file, listing its types, constructing a plugin or running
        /// Initialize is swallowed, so a bad file is skipped; plugins from that file added before
        /// the failure stay in the list.
        /// </summary>
        private void AddPlugin(string FileName)
        {
            try
            {
                Assembly Asm = Assembly.LoadFrom(FileName);

                foreach (Type assemblyType in Asm.GetTypes())
                {
                    // The interface is found by full name, ignoring case; IsPublic is false for
                    // nested types, so only top-level public classes qualify, and each needs a
                    // parameterless constructor for CreateInstance.
                    if (
                        assemblyType.IsPublic &&
                        (!assemblyType.IsAbstract) &&
                        (assemblyType.GetInterface("Zenletia.VBUMKernel.Interfaces.IPlugin", true) != null)
                        )
                    {
                        AvailablePlugin tempPlugin = new AvailablePlugin();

                        tempPlugin.AssemblyPath = FileName;
                        tempPlugin.Instance =
                          (IPlugin)Activator.CreateInstance(
                                Asm.GetType(assemblyType.ToString()));
                        Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG,
                            String.Format(
                            "    UM Plugin {0} loaded from {1}", 
                            tempPlugin.Instance.Name, Asm.FullName));
                        // Initialize runs before Add, so a plugin whose Initialize throws is not
                        // listed, and the remaining types in that assembly are not tried.
                        tempPlugin.Instance.Initialize();
                        colAvailablePlugins.Add(tempPlugin);
                        tempPlugin = null;
                    }
                }
                Asm = null;
            }
            catch (System.Exception ex)
            {
                // This should be only reached if one the plugins
                // contain referenced libraries that do not exist
                // in the plugins directory.
            }

        }

    }
}
