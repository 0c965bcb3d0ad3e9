/*
 * Holds shared S-expression constants as public static fields: string atoms naming ScrollBars enum
 * members and keywords, plus compound slots. With no instance state, serializing an instance
 * carries no data, because static fields are not serialized.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_NfnpMjcgqNfnpUpUfyuCpy_NfnpMjcTdspmmCbstDpotubout_drarovel {
	[Serializable]
	public class xxxxx {
		public xxxxx() {
		}

		/// <summary>
		/// These compound fields start null and nothing in this class assigns them, so readers must
		/// allow for null.
		/// </summary>
		public static Compound z177 = null;
		public static Compound z169 = null;
		public static Compound z161 = null;
		public static Compound m56 = null;
		public static Compound m50 = null;
		public static Compound z147 = null;
		public static Compound z143 = null;
		/// <summary>
		/// Each ScrollBars atom holds the fully qualified enum member name as text, not the enum
		/// value itself.
		/// </summary>
		public static StringAtom m76 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
		public static StringAtom m68 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
		public static StringAtom m60 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
		public static StringAtom z155 = new StringAtom("System.Windows.Forms.ScrollBars.None");
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m42 = new StringAtom("System.Windows.Forms.ScrollBars");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
