// Slots the rules read from SharedAtoms that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_Njttjoh_Fwfou_mtq
{
	partial class SharedAtoms
	{
		/// <summary>
		/// Each atom here is built once, when the type initializes, and holds its own field name as
		/// text. A field renamed without changing the string keeps the old text. Because each is
		/// made with new, no two fields share an instance. Reference comparison therefore tells
		/// them apart from any other StringAtom built from the same text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168848 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m168848");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168850 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m168850");
		/// <summary>
		/// Compound caches start null and stay null until something assigns them. A rule that reads
		/// one must fill it or check for null first, or it throws NullReferenceException. The
		/// fields are not readonly, so one assignment changes what every later reader sees.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m168852 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168856 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m168856");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m168858 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m168862 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m168864 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168868 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m168868");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m168872 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m168874 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168878 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m168878");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168880 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m168880");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m168882 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168888 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m168888");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m168890 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168896 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m168896");
		/// <summary>
		/// The z-prefixed atoms follow the same rule as the m-prefixed ones: the text equals the
		/// field name, and the instance is made once at type initialization.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168845 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168845");
		/// <summary>
		/// Like the m-prefixed caches, this starts null and must be filled before any rule
		/// dereferences it.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1168849 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168851 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168851");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168853 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168853");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168857 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168857");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168863 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168863");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168865 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168865");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1168867 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1168869 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168871 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168871");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168873 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168873");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168881 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168881");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168883 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168883");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1168885 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168889 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168889");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168893 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168893");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168903 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168903");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168907 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168907");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168923 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168923");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1168939 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1168939");
	}
}
