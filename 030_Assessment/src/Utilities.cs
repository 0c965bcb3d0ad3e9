/*
 * Decides whether a called name refers to one of a fixed list of library routines that do I/O.
 * IsIOFunction checks against IOMembers through NameMatchesSet, which ignores case and accepts a
 * routine's short name or several dotted forms of it.
 */
using System;
using System.Globalization;
namespace Assessment
{
	public class Utilities
	{
		/// <summary>
		/// Each entry has three dotted parts (library, module and routine), and NameMatchesSet
		/// relies on that shape to build the shorter forms it accepts.
		/// </summary>
		private static string[] IOMembers =
			new string[]
			{
				"VBA.Interaction.AppActivate",
				"VBA.Interaction.DeleteSetting",
				"VBA.Interaction.Environ",
				"VBA.Interaction.GetAllSettings",
				"VBA.Interaction.GetSetting",
				"VBA.Interaction.InputBox",
				"VBA.Interaction.MsgBox",
				"VBA.Interaction.SaveSetting",
				"VBA.Interaction.SendKeys",
				"VBA.Interaction.Shell",
				"VBA.FileSystem.ChDir",
				"VBA.FileSystem.ChDrive",
				"VBA.FileSystem.CurDir",
				"VBA.FileSystem.Dir",
				"VBA.FileSystem.EOF",
				"VBA.FileSystem.FileAttr",
				"VBA.FileSystem.FileCopy",
				"VBA.FileSystem.FileDateTime",
				"VBA.FileSystem.FileLen",
				"VBA.FileSystem.FreeFile",
				"VBA.FileSystem.GetAttr",
				"VBA.FileSystem.Kill",
				"VBA.FileSystem.Loc",
				"VBA.FileSystem.LOF",
				"VBA.FileSystem.MkDir",
				"VBA.FileSystem.Reset",
				"VBA.FileSystem.RmDir",
				"VBA.FileSystem.Seek",
				"VBA.FileSystem.SetAttr"
			};


		public static bool IsIOFunction(string methodName)
		{
			return NameMatchesSet(methodName, Utilities.IOMembers);
		}
		/// <summary>
		/// A null methodName throws at its first ToLower call, and an empty set returns false.
		/// </summary>
		public static bool NameMatchesSet(string methodName, string[] methodSet)
		{
			foreach(string memberName in methodSet)
			{
				string dataName = memberName.ToLower();
				// Entries with a dot but not exactly three parts match nothing; entries without a
				// dot must equal methodName outright, ignoring case.
				if(dataName.IndexOf(".") > 0)
				{
					string[] names = dataName.Split('.');
					if(names.Length == 3)
					{
						string name1 = names[0];
						string name2 = names[1];
						string name3 = names[2];

						// When the middle part is "Global", the module may be omitted or given in
						// full, but "Module.Routine" alone does not match.
						if(string.Compare(name2, "Global", true, CultureInfo.CurrentCulture) == 0)
						{
							if(
								(string.Compare(methodName.ToLower(),
								name1 + "." + name3, true, CultureInfo.CurrentCulture) == 0) |
								(string.Compare(methodName.ToLower(), dataName, true, CultureInfo.CurrentCulture) == 0) | // Fully Qualified
								(string.Compare(methodName.ToLower(), name3, true, CultureInfo.CurrentCulture) == 0) // Only Function Name
							)
							{
								return true;
							}
						}
						else
						{
							// Other entries accept four spellings. For "VBA.FileSystem.Kill", the
							// names "vba.kill", "VBA.FileSystem.Kill", "filesystem.kill" and
							// "KILL" all match.
							if(
								(string.Compare(methodName.ToLower(),
								name1 + "." + name3, true, CultureInfo.CurrentCulture) == 0) |
								(string.Compare(methodName.ToLower(), name1 + "." + name2 + "." + name3, true, CultureInfo.CurrentCulture) == 0) |
								(string.Compare(methodName.ToLower(),
								name2 + "." + name3, true, CultureInfo.CurrentCulture) == 0) |
								(string.Compare(methodName.ToLower(), name3, true, CultureInfo.CurrentCulture) == 0)         // Only Function Name
							)
							{
								return true;
							}
						}
					}
				}
				else
				{
					if(string.Compare(dataName.ToLower(), methodName.ToLower(), true, CultureInfo.CurrentCulture) == 0)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
