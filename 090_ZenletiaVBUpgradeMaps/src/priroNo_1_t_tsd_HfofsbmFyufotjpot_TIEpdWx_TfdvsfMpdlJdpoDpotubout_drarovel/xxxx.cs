/*
 * Holds symbol constants for the SecureLockIconConstants closures, each obtained from
 * SymbolTable.getSymbol by its name when the static fields are initialized, before their first
 * use. Those closures read two of them: m54 (":id") names the function they call, and m12 ("x")
 * names the binding for their single argument. The other fields are built the same way, and
 * getSymbol receives each string exactly as written.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TfdvsfMpdlJdpoDpotubout_drarovel
{
	[Serializable]
	public class xxxx
	{
		/// <summary>
		/// Each SecureLock closure resolves this symbol through its extended environment, so
		/// changing the name string changes which binding gets called.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m54 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol (":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z149 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol (":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z145 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m40 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z139 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m22 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m16 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("new-rest");
		/// <summary>
		/// The symbol each SecureLock BindArguments binds the caller's one argument to, and so the
		/// name visible in env_i during apply.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z111 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m10 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("eval-depth-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15 =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol ("*deff-identation*");
	}
}
