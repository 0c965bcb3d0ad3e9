using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from FlexGridMapCache. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class FlexGridMapCache
	{
		public static Compound RowsResizeCache = null;
		public static StringAtom RowsResizingValue = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
	}
}
