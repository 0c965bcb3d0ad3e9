// Template written as Factory.cs into the <Solution>GlobalInterfaces project by
// VBUpgradeSolution.GenerateGlobalInterfacesProjectFile (embedded resource, not compiled here).
using System;
using System.Reflection;

namespace GlobalInterfaces
{
    /// <summary>
    /// Creates the objects behind the global interfaces: the class is found by its name among
    /// the assemblies loaded in the application, so a project can create a class of another
    /// project through the interface it implements without referencing that project.
    /// </summary>
    public static class Factory
    {
        public static object CreateInstance(string className)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(className, false, true);
                if (type != null)
                {
                    return Activator.CreateInstance(type);
                }
            }
            throw new TypeLoadException("Class not found: " + className);
        }

        public static T CreateInstance<T>(string className)
        {
            return (T)CreateInstance(className);
        }
    }
}
