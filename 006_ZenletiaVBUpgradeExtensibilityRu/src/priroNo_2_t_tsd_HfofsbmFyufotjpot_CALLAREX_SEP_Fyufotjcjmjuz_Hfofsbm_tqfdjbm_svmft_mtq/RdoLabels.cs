/*
 * Holds a fixed set of shared StringAtom values, each created once when the type is first
 * initialized and then read through the class name rather than through an instance. The atoms wrap
 * text for data access object and member names and for loop keywords. Since the fields are public
 * and not readonly, assigning one replaces that atom for every later reader in the process.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;


namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
	/// <summary>
	/// Serialization covers only instance fields, and the class declares none, so a serialized
	/// instance carries none of these atoms.
	/// </summary>
	[Serializable]
	public class RdoLabels
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResultsetLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resultset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsrdcLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSRDC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQL");
		/// <summary>
		/// Differs from RdoResultsetLabel only by the leading underscore; the two are separate
		/// atoms, so code matching one text does not match the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RdoResultsetField = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_rdoResultset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RdoResultsetLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("rdoResultset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RdoLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RDO");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenResultsetLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenResultset");
		/// <summary>
		/// These loop keywords are stored in upper case with a hyphen, while the member names
		/// around them keep mixed case; the exact spelling is fixed here in each atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoWhileLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DO-WHILE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoUntilLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DO-UNTIL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhileLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WHILE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Execute");
		/// <summary>
		/// Each field builds its own StringAtom through new, so no two fields share an object, even
		/// where their text is related.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdorLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdodbLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ADODB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
