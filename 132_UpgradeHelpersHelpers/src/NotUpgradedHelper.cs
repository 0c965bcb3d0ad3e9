using System.Diagnostics;

namespace UpgradeHelpers.Helpers
{
	/// <summary>
	/// Reports, at run time, that upgraded code reached a member the upgrade could not convert.
	/// </summary>
	public static class NotUpgradedHelper
	{
		/// <summary>
		/// Writes a warning naming the element to the trace listeners and lets the caller go on.
		/// </summary>
		public static void NotifyNotUpgradedElement(string elementName)
		{
			Trace.TraceWarning("Not upgraded element reached: {0}", elementName);
		}
	}
}
