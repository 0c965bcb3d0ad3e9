using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Zenletia.Resources.Intefaces;
using Zenletia.Resources.Managers;

namespace Zenletia.Resources
{
    /// <summary>
    /// Loads the product's localized string sets by name. A set is a .resx file embedded either
    /// in this assembly ("Zenletia.Resources.&lt;set&gt;") or in the string resources assembly
    /// beside the designer classes ("Zenletia.StringResources.&lt;set&gt;"). The global set is
    /// "Default", the one the strongly-typed class Zenletia.StringResources.Default reads.
    /// </summary>
    public class ResxManager
    {
        public const string GlobalResourcesName = "Default";

        private static readonly ResxManager instance = new ResxManager();

        private readonly Dictionary<string, IResourceManager> loaded = new Dictionary<string, IResourceManager>(StringComparer.Ordinal);
        private CultureInfo culture;

        private ResxManager()
        {
        }

        public static ResxManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The culture of every lookup. Until it is set, the thread's UI culture is used.
        /// </summary>
        public CultureInfo Culture
        {
            get { return culture ?? Thread.CurrentThread.CurrentUICulture; }
            set { culture = value; }
        }

        /// <summary>
        /// The string set of the given name, or null when no assembly holds a set of that name.
        /// </summary>
        public IResourceManager LoadResources(string setName)
        {
            lock (loaded)
            {
                IResourceManager resources;
                if (!loaded.TryGetValue(setName, out resources))
                {
                    resources = Find(setName);
                    if (resources != null)
                    {
                        loaded[setName] = resources;
                    }
                }
                return resources;
            }
        }

        public IResourceManager LoadGlobalResources()
        {
            return LoadResources(GlobalResourcesName);
        }

        private static IResourceManager Find(string setName)
        {
            Type[] holders = { typeof(ResxManager), typeof(Zenletia.StringResources.Default) };
            foreach (Type holder in holders)
            {
                string baseName = holder.Namespace + "." + setName;
                if (holder.Assembly.GetManifestResourceNames().Contains(baseName + ".resources"))
                {
                    return new ResxResourceManager(baseName, holder.Assembly);
                }
            }
            return null;
        }
    }
}
