using System;

namespace com.pridalin.freedom.symboltable.qualified
{
	/// <summary>
	/// Kind ids under the names the VBScript tasks use; the values are those of QConstants_Fields.
	/// </summary>
	public struct QKind
	{
		public const sbyte ID_KIND_FUNCTION_SYMBOL = QConstants_Fields.KIND_FUNCTION;
	}
}
