using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from CompoundCache. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public partial class CompoundCache
	{
		/// <summary>
		/// Compound slots start null, and nothing in this class assigns them, so every reader has
		/// to test for null before use.
		/// </summary>
		public static Compound z1767 = null;
		/// <summary>
		/// Each atom slot copies the reference held by the same-named field of
		/// Zenletia.VBUpgrade.Maps.CompoundCache when this class is first initialized. If that
		/// field is reassigned afterwards, this slot keeps the earlier object.
		/// </summary>
		public static StringAtom m766 = Zenletia.VBUpgrade.Maps.CompoundCache.m766;
		public static Compound m644 = null;
		public static StringAtom z1643 = Zenletia.VBUpgrade.Maps.CompoundCache.z1643;
		public static Compound m418 = null;
		public static StringAtom z1417 = Zenletia.VBUpgrade.Maps.CompoundCache.z1417;
		public static Compound z1421 = null;
		public static StringAtom m420 = Zenletia.VBUpgrade.Maps.CompoundCache.m420;
		public static Compound z1423 = null;
		public static StringAtom m422 = Zenletia.VBUpgrade.Maps.CompoundCache.m422;
		public static Compound z1425 = null;
		public static StringAtom m424 = Zenletia.VBUpgrade.Maps.CompoundCache.m424;
		public static Compound z11153 = null;
		public static StringAtom z1345 = Zenletia.VBUpgrade.Maps.CompoundCache.z1345;
		public static Compound z1881 = null;
		public static StringAtom m880 = Zenletia.VBUpgrade.Maps.CompoundCache.m880;
		public static Compound m912 = null;
		public static StringAtom z1911 = Zenletia.VBUpgrade.Maps.CompoundCache.z1911;
		/// <summary>
		/// These three atoms sit together with no Compound slot between them, so the alternating
		/// slot-then-atom layout above is not a rule to rely on.
		/// </summary>
		public static StringAtom z1905 = Zenletia.VBUpgrade.Maps.CompoundCache.z1905;
		public static StringAtom z1907 = Zenletia.VBUpgrade.Maps.CompoundCache.z1907;
		public static Compound m750 = null;
		public static StringAtom z1749 = Zenletia.VBUpgrade.Maps.CompoundCache.z1749;
		public static Compound m614 = null;
		public static StringAtom z1613 = Zenletia.VBUpgrade.Maps.CompoundCache.z1613;
		public static Compound z1655 = null;
		public static StringAtom m654 = Zenletia.VBUpgrade.Maps.CompoundCache.m654;
		/// <summary>
		/// Integer atoms are taken over in the same way as the string atoms, as one reference read
		/// at type initialization.
		/// </summary>
		public static IntegerAtom z1461 = Zenletia.VBUpgrade.Maps.CompoundCache.z1461;
		public static Compound z1657 = null;
		public static StringAtom m656 = Zenletia.VBUpgrade.Maps.CompoundCache.m656;
		public static Compound z1667 = null;
		public static StringAtom m666 = Zenletia.VBUpgrade.Maps.CompoundCache.m666;
		public static Compound m472 = null;
		public static StringAtom z1471 = Zenletia.VBUpgrade.Maps.CompoundCache.z1471;
		public static StringAtom m512 = Zenletia.VBUpgrade.Maps.CompoundCache.m512;
		public static StringAtom m504 = Zenletia.VBUpgrade.Maps.CompoundCache.m504;
		public static StringAtom m510 = Zenletia.VBUpgrade.Maps.CompoundCache.m510;
		public static StringAtom m494 = Zenletia.VBUpgrade.Maps.CompoundCache.m494;
		public static Compound m778 = null;
		public static StringAtom z1777 = Zenletia.VBUpgrade.Maps.CompoundCache.z1777;
		public static Compound z1783 = null;
		public static StringAtom m782 = Zenletia.VBUpgrade.Maps.CompoundCache.m782;
		public static StringAtom z1763 = Zenletia.VBUpgrade.Maps.CompoundCache.z1763;
		public static StringAtom m788 = Zenletia.VBUpgrade.Maps.CompoundCache.m788;
		public static Compound m780 = null;
		public static StringAtom z1779 = Zenletia.VBUpgrade.Maps.CompoundCache.z1779;
		public static Compound z11117 = null;
		public static StringAtom m1116 = Zenletia.VBUpgrade.Maps.CompoundCache.m1116;
		public static Compound z11161 = null;
		public static StringAtom m1160 = Zenletia.VBUpgrade.Maps.CompoundCache.m1160;
		public static Compound z1755 = null;
		public static StringAtom m754 = Zenletia.VBUpgrade.Maps.CompoundCache.m754;
		public static Compound m1166 = null;
		public static StringAtom z11165 = Zenletia.VBUpgrade.Maps.CompoundCache.z11165;
		public static Compound z1745 = null;
		public static StringAtom m744 = Zenletia.VBUpgrade.Maps.CompoundCache.m744;
		/// <summary>
		/// Atom types are mixed in this list. Keep each field's declared type matching the type of
		/// its source field, or the initializer will not compile.
		/// </summary>
		public static IntegerAtom m502 = Zenletia.VBUpgrade.Maps.CompoundCache.m502;
		public static StringAtom m506 = Zenletia.VBUpgrade.Maps.CompoundCache.m506;
	}
}
