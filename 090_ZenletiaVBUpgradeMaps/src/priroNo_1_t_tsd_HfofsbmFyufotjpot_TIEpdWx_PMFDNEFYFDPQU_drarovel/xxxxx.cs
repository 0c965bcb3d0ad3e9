/*
 * Holds static s-expression values that code can read without an instance. There are Compound
 * slots that start null and are never set in this class, and StringAtom constants that are built
 * once when the class is first touched. The string atoms spell out framework member names: the
 * OLECMDEXECOPT options, the WebBrowserReadyState values and the WebBrowserEncryptionLevel values,
 * along with marker words such as TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC. Every field is
 * public, static and writable, so a write from anywhere changes the value for every reader.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_PMFDNEFYFDPQU_drarovel
{
	/// <summary>
	/// Every member is static, and static fields are not part of an instance's serialized state, so
	/// serializing an instance carries none of these values.
	/// </summary>
	[Serializable]
	public class xxxxx //This  is for global variables
	{

		/// <summary>
		/// In the null-check-and-store pattern the map classes use, a caller tests a slot like
		/// this, builds a one-element Compound on first use and stores it here, and later calls
		/// share that same list. Until that happens, reading a slot gives null.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1209 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m204 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1199 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m194 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1155 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m150 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1145 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m140 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1129 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1127 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z181 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
		/// <summary>
		/// The option names are plain, with no namespace prefix, unlike the fully qualified
		/// System.Windows.Forms names further down.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_SHOWHELP");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_PROMPTUSER");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m198 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_DONTPROMPTUSER");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_DODEFAULT");
		/// <summary>
		/// The ready-state members are fully qualified, so each atom holds the complete enum member
		/// path.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Complete");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1149 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Interactive");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Loaded");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1139 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Loading");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Uninitialized");
		/// <summary>
		/// This holds the enum type name alone, kept as an atom separate from its qualified members
		/// above.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState");
		/// <summary>
		/// Encryption level members are fully qualified, like the ready states. Spellings such as
		/// Unknown and Insecure must match the framework enum exactly, because C# is case-sensitive.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit128");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Fortezza");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit56");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit40");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Unknown");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Mixed");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Insecure");
		/// <summary>
		/// These are plain string atoms, so anything that compares them against other text depends
		/// on exact spelling and case, including the underscore-prefixed name.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// This holds the encryption-level type name alone; it matches the prefix of each member
		/// atom.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel");
		/// <summary>
		/// Another marker word. Like TYPEMAPS and INHERITANCE, it is written entirely in upper
		/// case.
		/// </summary>
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
