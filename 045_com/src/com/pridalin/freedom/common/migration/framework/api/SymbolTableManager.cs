using com.pridalin.freedom.symboltable.qualified;

namespace com.pridalin.freedom.common.migration.framework.api
{
	///
	/// <summary> * API interface for Symbol Table manager. 
	/// * 
	/// * This Manager provides all the API functions.
	/// * 
	///  *</summary>
	public interface SymbolTableManager : Manager
	{

		/// <summary>
		/// Gives tasks access to the shared qualified symbol table.
		/// </summary>
		QualifiedSymbolTable SymbolTable
		{
			get;
		}

	}
}
