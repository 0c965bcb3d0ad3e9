/*
 * Process-wide registry that maps each contract type to one implementation object, with every read
 * and write of the map taken under one lock.
 */
using System.Collections.Generic;

namespace Zenletia.VBUMShell.ViewModel
{
    public class ServiceContainer
    {
        public static readonly ServiceContainer Instance = new ServiceContainer();

        private readonly Dictionary<System.Type, object> _serviceMap;
        private readonly object _serviceMapLock;

        private ServiceContainer()
        {
            _serviceMap = new Dictionary<System.Type, object>();
            _serviceMapLock = new object();
        }

        public void AddService<TServiceContract>(TServiceContract implementation) where TServiceContract : class
        {
            lock (_serviceMapLock)
            {
                // The key is the generic type argument, not the object's runtime type. A second
                // call for the same contract replaces the first entry, even with null.
                _serviceMap[typeof(TServiceContract)] = implementation;
            }
        }

        public TServiceContract GetService<TServiceContract>() where TServiceContract : class
        {
            object service;
            lock (_serviceMapLock)
            {
                _serviceMap.TryGetValue(typeof(TServiceContract), out service);
            }
            // Returns null both when the contract was never added and when null was stored for it.
            return service as TServiceContract;
        }
    }
}
