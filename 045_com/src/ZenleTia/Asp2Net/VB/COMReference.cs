using System;

namespace ZenleTia.Asp2Net.VB
{
	/// <summary>
	/// A type library the VBScript code creates objects from; ToString gives it as the value of a
	/// Visual Basic 6 project's Reference= line.
	/// </summary>
	public class COMReference
	{
		private string path = "";
		private string guid = "";
		private string version = "";
		private string subVersion = "";
		private string description = "";

		public string Path { get { return path; } set { path = value; } }
		public string GUID { get { return guid; } set { guid = value; } }
		public string Version { get { return version; } set { version = value; } }
		public string SubVersion { get { return subVersion; } set { subVersion = value; } }
		public string Description { get { return description; } set { description = value; } }

		/// <summary>
		/// *\G{guid}#version#lcid#path#description
		/// </summary>
		public override string ToString()
		{
			string g = guid.StartsWith("{") ? guid : "{" + guid + "}";
			return @"*\G" + g + "#" + version + "#" + subVersion + "#" + path + "#" + description;
		}
	}
}
