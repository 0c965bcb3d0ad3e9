using System;
using System.IO;
using System.Collections;

namespace ZenleTia.Asp2Net.VB
{
	/// <summary>
	/// A project being assembled from generated modules: its name and folder, the modules and
	/// classes (name to file) in the order they were added, the COM references and the remaining
	/// project properties, written by Create.
	/// </summary>
	public abstract class AbstractProject
	{
		protected string project = "";
		protected string directory = "";
		protected ArrayList COMReferences = new ArrayList();
		protected ArrayList migrationOrder = new ArrayList();
		protected Hashtable sourceFiles = new Hashtable();
		protected Hashtable classFiles = new Hashtable();
		private ArrayList propertyNames = new ArrayList();
		private Hashtable properties = new Hashtable();

		public abstract void Create();

		public abstract string ProjectExtension { get; }

		/// <summary>
		/// A ".cls" file is a class, any other file a module. The file is kept by name, as the
		/// project file lists it beside the project.
		/// </summary>
		public virtual void addFile(string moduleName, Uri fileName, bool copy)
		{
			string file = Path.GetFileName(fileName.LocalPath);
			if (Path.GetExtension(file).ToLower().Equals(".cls"))
			{
				classFiles[moduleName] = file;
				migrationOrder.Add(new MigrationFileOrder(MigrationFileOrder.CLASS_FILE, moduleName));
			}
			else
			{
				sourceFiles[moduleName] = file;
				migrationOrder.Add(new MigrationFileOrder(MigrationFileOrder.MODULE_FILE, moduleName));
			}
		}

		public virtual void removeFile(string moduleName)
		{
			sourceFiles.Remove(moduleName);
		}

		public virtual void removeClass(string className)
		{
			classFiles.Remove(className);
		}

		public virtual void writeProperty(string name, string value)
		{
			if (!properties.ContainsKey(name))
				propertyNames.Add(name);
			properties[name] = value;
		}

		public IEnumerator getProperties()
		{
			return propertyNames.GetEnumerator();
		}

		public string readProperty(string name)
		{
			return (string) properties[name];
		}
	}
}
