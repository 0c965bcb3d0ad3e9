/*
 * Holds a fixed set of public static parse values for a type map: six compound slots that start as
 * null and nine string atoms built from fixed text. Because every field is static, all instances
 * and callers share one copy of each. The directive turns off the warnings for assigned but unused
 * locals, unreachable code and members that hide inherited ones across the file.
 */
#pragma warning disable 0219, 0162, 114
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Sfmpdbuf_drarovel
{
    /// <summary>
    /// The class has no instance fields, and static fields are not serialized, so a serialized
    /// instance carries no data.
    /// </summary>
    [Serializable]
	public class xxxxx
	{
        /// <summary>
        /// Does nothing; instances hold no state of their own.
        /// </summary>
        public xxxxx() 
		{
		}
		#region Rules for the runtime evaluation of the Kablok converted parameters of the enclosing Kablok Type Map
		/// <summary>
		/// These compound slots are null until some caller assigns them, so readers must handle
		/// null. They are not readonly, so any reassignment is seen by every user.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p9 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p8 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p7 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p6 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p5 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p15 = null;
        /// <summary>
        /// The atoms are built by static initializers in textual order when the class is first
        /// used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom p0s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom p6s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom p14s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom p3s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
        /// <summary>
        /// p0s, p1s and p2s each add one dotted segment to the text of p3s.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom p1s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom p8s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom p2s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom p5s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom p10s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		#endregion
	}
}
