/*
 * Holds a shared table of s-expression constants: string atoms naming .NET types, enum members,
 * properties and methods, one integer atom, and a set of Compound slots that start out null. Every
 * field is public static, so all code that touches the class reads and writes the same values, and
 * no instance is needed to reach them. The atom initializers run once, in the order written,
 * before any static field of the type is first read. The Compound slots hold nothing until a
 * caller builds a list and stores it, following the check, build and store pattern the closure
 * above uses for its own cached argument lists.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Bddvtpgu_Bddvtpgu_UpBddvtpguOfu_JnbhYqsftt_drarovel
{
	/// <summary>
	/// Runtime serialization writes no static fields, so a serialized instance carries no data, and
	/// the constants in a process always come from these initializers.
	/// </summary>
	[System.Serializable]
	public class xxxxx
	{
		/// <summary>
		/// The constructor has an empty body and an instance has no state of its own, so callers
		/// reach every value through the class name.
		/// </summary>
		public
		xxxxx() {
		}
		/// <summary>
		/// Each initializer creates one atom object that every reader of the field shares. Because
		/// the fields are not readonly, assigning to one replaces the value for all later readers
		/// in the process.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "");
		/// <summary>
		/// A dotted name stored whole as a single atom; any splitting on the dots is left to
		/// whoever reads it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m40 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpress13.Net");
		/// <summary>
		/// An all-capitals word, like INHERITANCE and TYPEMAPS two and four fields below. The
		/// closure above puts fields named m44, z147 and z151 at the head of the lists it passes to
		/// m432.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Fully qualified type names such as this one, and those at z157, z163, z1287 and z1293,
		/// keep the whole namespace path in one string, unlike the bare member names such as
		/// ZoomFactor or Page further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.ImageXView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "INHERITANCE");
		/// <summary>
		/// The leading underscore, also used by m166, is part of the stored text, so a comparison
		/// against a name without it will not match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z149 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.AutoResizeType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z163 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.ZoomToFitType");
		/// <summary>
		/// From here on, most atoms hold bare member names with no namespace, each in its own field
		/// even where names are related, such as Page and PageCount.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ZoomFactor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Page");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m108 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "PageCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m118 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "AutoResize");
		/// <summary>
		/// Shares most of its letters with m40 but has no dots and no suffix. The two are separate
		/// atoms with different text and cannot stand in for each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "AccusoftImagXpress13");
		/// <summary>
		/// Names with a lower-case enum prefix appear here and at z1129 and z1203, and differ in
		/// form from the dotted enum member names at the end of the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1123 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "enumAutoSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "enumCompressInMemory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SaveFileName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1139 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SaveMultiPage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1149 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Filename");
		/// <summary>
		/// A dotted path that ends in a method name rather than a type, stored in the same way as
		/// the type names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m158 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.ImageX.FromFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "_Component");
		/// <summary>
		/// The only entry in hyphenated lower case with a trailing exclamation mark. Like every
		/// other entry it is plain string data, and the class itself has no method that uses it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m184 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ToHdib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "hDib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m202 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ZoomToFit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "enumZoomFit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ColorCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1213 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ColorDepth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ColorJoin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1223 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CompactFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m228 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "UnlockRuntime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SaveFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Tags");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.ImageXTag");
		/// <summary>
		/// The only atom in the table that is not a string: an IntegerAtom built from the 64-bit
		/// literal 0L. Code that walks these fields must not assume each one is a StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1291 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.TagTypes");
		/// <summary>
		/// From graphics through ReleaseGraphics the entries are System.Drawing type names and
		/// drawing-related member names. The lower-case graphics differs in both case and form from
		/// System.Drawing.Graphics on the next line but one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "graphics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.Graphics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m322 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "GetGraphics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DrawString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m326 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.Font");
		/// <summary>
		/// The Name path here and the Size path next are each held whole as one string, with the
		/// object path kept in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m328 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SystemFonts.DefaultFont.Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SystemFonts.DefaultFont.Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m332 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.SolidBrush");
		/// <summary>
		/// All capitals with an underscore; within this group it is the one name not placed under
		/// System.Drawing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "OLE_COLOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ReleaseGraphics");
		/// <summary>
		/// Dotted enum member names take the form type name, then a dot, then member. Three belong
		/// to ZoomToFitType, ending at z1351, while the bare type name itself is kept separately at
		/// z163.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1341 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.ZoomToFitType.FitHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.ZoomToFitType.FitWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.ZoomToFitType.FitBest");
		/// <summary>
		/// Eight AutoResizeType members follow, from m356 to z1391; their bare type name is kept
		/// separately at z157.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.AutoResizeType.BestFit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1361 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.AutoResizeType.CropImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m366 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.AutoResizeType.CropImageToControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1371 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.AutoResizeType.FitHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m376 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.AutoResizeType.FitWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.AutoResizeType.ResizeControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m386 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.AutoResizeType.ResizeImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Accusoft.ImagXpressSdk.AutoResizeType.TileImage");
		/// <summary>
		/// The Compound slots are declared null and nothing in the class fills them. In the closure
		/// above, for example, m430 stays null until the first call, which then stores a
		/// one-element Compound whose car is z1429 and whose cdr is Compound.nil; every later call
		/// finds the field non-null and skips construction. Since the slots are public and not
		/// readonly, storing a different list into one changes what every later reader receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z141 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m64 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z165 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m88 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m90 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m122 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m124 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m130 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m140 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m150 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1185 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m204 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1209 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m214 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1219 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m224 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1229 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m234 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1283 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1285 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m288 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m294 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1317 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1321 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1323 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1327 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1329 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1333 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1335 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1337 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m342 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1347 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m352 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m362 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1367 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m372 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1377 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m382 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1387 = null;
		/// <summary>
		/// Like every slot above it, m392 holds null rather than Compound.nil until it is assigned.
		/// Code that tests for the empty list by comparing with Compound.nil, as m426 in the
		/// closure does, would therefore not treat an unbuilt slot as empty.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m392 = null;
	}
}
