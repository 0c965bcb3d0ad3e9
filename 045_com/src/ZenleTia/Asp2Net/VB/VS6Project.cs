/*
 * Writes a VB6 project file (.vbp) from the state in AbstractProject and manages which files it
 * holds. Create checks the name and directory, then writes Type=Exe, one Reference line per COM
 * reference, and Module and Class lines in migrationOrder sequence. It then writes each property
 * as name=value. Last, it copies two text files from the migration's PROJECT_PATH into the project
 * directory when they exist. addFile can copy a file into the project directory before registering
 * it.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;

namespace ZenleTia.Asp2Net.VB
{
	public class VS6Project:AbstractProject
	{
		public VS6Project()
		{
		}

		public override void Create()
		{
			// Only empty strings are checked here, not null.
			if (project == "" || directory == "")
			{
				throw new Exception("Invalid directory or proyect name");
			}
 
			DirectoryInfo dir = new DirectoryInfo(directory);
 			// false overwrites any existing .vbp. Encoding.Default writes in the system's ANSI
 			// code page.
 			StreamWriter file = new StreamWriter(directory+@"\"+project+".vbp",false, Encoding.Default);

			file.WriteLine("Type=Exe");

			IEnumerator e;
			string moduleName;

			IEnumerator componentEnum = COMReferences.GetEnumerator();
			while (componentEnum.MoveNext())
			{
				COMReference comReference = (COMReference) componentEnum.Current;
				file.WriteLine("Reference=" + comReference.ToString()); 
			}

			// An order entry is written only if its key is still in sourceFiles or classFiles, so
			// removed files leave no line. For example, key Util mapped to Util.bas gives
			// "Module=Util; Util.bas".
			e = migrationOrder.GetEnumerator();
			
			while (e.MoveNext())
			{				
				MigrationFileOrder current = (MigrationFileOrder) e.Current;            
				
				if(current.Type == MigrationFileOrder.MODULE_FILE)
				{
					if(sourceFiles.ContainsKey(current.Key))
					{
						moduleName = (string) sourceFiles[current.Key];						
						file.WriteLine("Module=" + current.Key + "; " + moduleName); 
					}
				}
				else if(current.Type == MigrationFileOrder.CLASS_FILE)
				{
					if(classFiles.ContainsKey(current.Key))
					{
						moduleName = (string) classFiles[current.Key];							
						file.WriteLine("Class=" + current.Key + "; " + moduleName); 
					}
				}
			}

			IEnumerator p = this.getProperties();
			while (p.MoveNext())
			{
				string property = (string) p.Current;
				string value_ = this.readProperty(property);
				file.WriteLine(property + "=" + value_);
			}

			file.Close();

			String projPath = ZenleTia.Asp2Net.Kernel.Context.Instance().GetMigrationProperty("PROJECT_PATH").ToString();
			//Copying the GlobalModules.txt to the new project path.
			
			try
			{
				// Each copy has its own try block, so a failed first copy does not stop the
				// second. Errors are only printed.
				if (File.Exists(projPath + @"\GlobalModules.txt"))
				{
					File.Copy(projPath + @"\GlobalModules.txt", directory + @"\GlobalModules.txt", true);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}

			try
			{
				if (File.Exists(projPath + @"\DBFieldTypes.txt"))
				{
					File.Copy(projPath + @"\DBFieldTypes.txt", directory + @"\DBFieldTypes.txt", true);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
			}
		}

		public override void addFile(string moduleName, Uri fileName, bool copy)
		{
			FileInfo newFile = new FileInfo(fileName.LocalPath);
			
			if (copy)
				newFile = newFile.CopyTo(directory + @"\" + newFile.Name, true);

			base.addFile(moduleName, new Uri("file://" + newFile.FullName.Replace(@"\","/")), copy);
		}

		public override void removeFile(string moduleName)
		{
			// A name can be in both tables, and then it is removed from both.
			if (sourceFiles.ContainsKey(moduleName))
				base.removeFile(moduleName);
			if(classFiles.ContainsKey(moduleName))
				base.removeClass(moduleName);
		}

		public bool isValidFile(string moduleName)
		{
			return ( sourceFiles.ContainsKey(moduleName) || classFiles.ContainsKey(moduleName) );
		}

		private FileInfo changeExtension(FileInfo fi, string newExtension)
		{
			// The file is copied, not renamed, so the original stays in place. Any existing target
			// is overwritten.
			string newPath = fi.Directory.FullName + @"\" + fi.Name.Replace(fi.Extension, "." + newExtension);
			fi.CopyTo(newPath, true);
			return new FileInfo(newPath);
		}

		public int CountSources
		{
			get
			{
				return this.sourceFiles.Count + this.classFiles.Count;
			}
		}

		public override string ProjectExtension
		{
			get
			{
				return "vbp";
			}
		}
	}
}
