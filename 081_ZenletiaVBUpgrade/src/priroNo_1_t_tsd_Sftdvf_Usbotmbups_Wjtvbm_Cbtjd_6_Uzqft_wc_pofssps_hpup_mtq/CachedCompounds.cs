/*
 * Keeps string atoms, integer atoms and six Compound slots in public static fields, so each atom
 * is built once and every reader gets the same object. The Compound slots start out null and stay
 * null until some code stores a Compound in them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{
	[Serializable()]
	public partial class CachedCompounds
	{
		/// <summary>
		/// An instance holds nothing, because every member here is static.
		/// </summary>
		public CachedCompounds()
		{
		}
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnGosubText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("On...Gosub");
		/// <summary>
		/// The integer atoms are built from long literals, so they carry 64-bit values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Five=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmpersandLessThanText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("&<");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RoundText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Round");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error");
		/// <summary>
		/// This one declaration creates two separate string atom fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConversionText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Conversion"),VbaText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// These slots are neither readonly nor filled here. A reader sees null until some code
		/// stores a Compound, and after that every reader sees whatever was stored last.
		/// </summary>
		public static Compound CachedCompound1=null;
		public static Compound CachedCompound2=null;
		public static Compound CachedCompound3=null;
		public static Compound CachedCompound4=null;
		public static Compound CachedCompound5=null;
		public static Compound CachedCompound6=null;
	}
}
