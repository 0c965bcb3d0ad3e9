using System;

namespace ZenleTia.Asp2Net.VB
{
	/// <summary>
	/// One entry of a project's module order: a module or a class, by name.
	/// </summary>
	public class MigrationFileOrder
	{
		public const int MODULE_FILE = 0;
		public const int CLASS_FILE = 1;

		private int type;
		private string key;

		public MigrationFileOrder(int type, string key)
		{
			this.type = type;
			this.key = key;
		}

		public int Type { get { return type; } }
		public string Key { get { return key; } }
	}
}
