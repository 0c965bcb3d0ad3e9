/*
 * Holds the fixed key "runtime" as a shared read-only static string.
 */
namespace com.pridalin.freedom.common.migration.framework.api
{
	public struct MigrationRuntime_Fields{
		public readonly static string MANAGER_NAME = "runtime";
	}
}
