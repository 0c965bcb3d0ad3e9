/*
 * Holds the fixed key "io" as a shared read-only static string.
 */
namespace com.pridalin.freedom.common.migration.framework.api
{
	public struct IOManager_Fields{
		public readonly static string MANAGER_NAME = "io";
	}
}
