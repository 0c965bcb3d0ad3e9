/*
 * Holds the fixed key "symboltable" as a shared read-only static string.
 */
namespace com.pridalin.freedom.common.migration.framework.api
{
	public struct SymbolTableManager_Fields{
		public readonly static string MANAGER_NAME = "symboltable";
	}
}
