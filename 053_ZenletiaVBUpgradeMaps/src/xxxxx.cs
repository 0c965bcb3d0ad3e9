using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this package read from xxxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		public static Compound m126 = null;
		public static Compound m144 = null;
		public static Compound m146 = null;
		public static StringAtom m160 = new StringAtom("m160");
		public static Compound m166 = null;
		public static StringAtom m178 = new StringAtom("m178");
		public static Compound m184 = null;
		public static StringAtom m188 = new StringAtom("m188");
		public static StringAtom m200 = new StringAtom("m200");
		public static Compound m206 = null;
		public static StringAtom m210 = new StringAtom("m210");
		public static StringAtom z1125 = new StringAtom("z1125");
		public static StringAtom z1143 = new StringAtom("z1143");
		public static StringAtom z1145 = new StringAtom("z1145");
		public static Compound z1161 = null;
		public static StringAtom z1165 = new StringAtom("z1165");
		public static Compound z1179 = null;
		public static StringAtom z1183 = new StringAtom("z1183");
		public static Compound z1189 = null;
		public static Compound z1201 = null;
		public static StringAtom z1205 = new StringAtom("z1205");
		public static Compound z1211 = null;
	}
}
