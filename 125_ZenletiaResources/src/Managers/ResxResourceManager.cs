using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Zenletia.Resources.Intefaces;

namespace Zenletia.Resources.Managers
{
    /// <summary>
    /// A string set compiled from a .resx file and embedded in an assembly under
    /// "&lt;baseName&gt;.resources". Lookups use the culture of <see cref="ResxManager"/> at the
    /// time of the call, so a culture set later applies to sets already loaded.
    /// </summary>
    public class ResxResourceManager : IResourceManager
    {
        private readonly ResourceManager _manager;

        public ResxResourceManager(string baseName, Assembly assembly)
        {
            _manager = new ResourceManager(baseName, assembly);
        }

        public string LoadString(string key)
        {
            return _manager.GetString(key, ResxManager.Instance.Culture);
        }

        public string LoadString(string key, params object[] args)
        {
            string text = LoadString(key);
            if (text == null)
            {
                return null;
            }
            return string.Format(ResxManager.Instance.Culture, text, args ?? new object[0]);
        }
    }
}
