using System;

namespace ZenleTia.Asp2Net.Kernel
{
	/// <summary>
	/// File states the migration reports through IStatus.NotifyFileProgress, as the shell reads
	/// the status code (SourceFileUpgrade.SetStatus): a page copied into the output is upgraded.
	/// </summary>
	public enum TotalProgressWeight
	{
		MigratingOtherFiles = 13
	}
}
