/*
 * Non-generic CollectionBase collection of AvailablePlugin items, with typed Add and Remove and a
 * lookup by plugin name or assembly path.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Zenletia.VBUMKernel.Types
{
    public class AvailablePlugins : CollectionBase
    {
        public void Add(AvailablePlugin pluginToAdd)
        {
            List.Add(pluginToAdd);
        }

        public void Remove(AvailablePlugin pluginToRemove)
        {
            List.Remove(pluginToRemove);
        }

        /// <summary>
        /// Returns the first entry whose Name or AssemblyPath equals the text exactly and
        /// case-sensitively, or null. Every entry needs Instance set, because Name is read before
        /// the path.
        /// </summary>
        public AvailablePlugin Find(string pluginNameOrPath)
        {
            AvailablePlugin p = null;
            foreach (AvailablePlugin plugin in List)
            {
                if (plugin.Instance.Name.Equals(pluginNameOrPath) ||
                        plugin.AssemblyPath.Equals(pluginNameOrPath))
                {
                    p = plugin;
                    break;
                }
            }
            return p;
        }
    }
}
