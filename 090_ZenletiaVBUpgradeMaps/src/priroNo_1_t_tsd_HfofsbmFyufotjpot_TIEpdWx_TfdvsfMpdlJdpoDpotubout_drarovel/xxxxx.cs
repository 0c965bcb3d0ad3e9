/*
 * Holds the static data the SecureLockIconConstants closures pass to ":id": string atoms naming
 * System.Windows.Forms.WebBrowserEncryptionLevel members, and Compound fields that start as null.
 * Each closure checks its Compound field, builds a one-element list of its string with nil on
 * first use, and stores the list back. The closure code, not the field names, fixes which cache
 * goes with which string.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TfdvsfMpdlJdpoDpotubout_drarovel
{
	/// <summary>
	/// The attribute applies to instances; static fields such as these caches are not part of any
	/// serialized object.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		/// <summary>
		/// Cache for the Bit128 closure, filled with a list of z185 on its first call; setting it
		/// back to null makes the next call rebuild the list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;
		/// <summary>
		/// Cache for the Fortezza closure, holding a list of m80 once filled.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z181 = null;
		/// <summary>
		/// Cache for the Bit56 closure, built from z175 on first use.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
		/// <summary>
		/// Element of the m86 list; as a static initializer it exists before any closure reads it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit128");
		/// <summary>
		/// Element the Fortezza closure wraps into z181.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Fortezza");
		/// <summary>
		/// Element the Bit56 closure wraps into m76.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit56");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit40");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Mixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Insecure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
