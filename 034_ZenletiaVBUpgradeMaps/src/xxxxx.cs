/*
 * Holds shared s-expression atoms and Compound slots for VB upgrade maps. The string atoms name
 * VB6 control properties and events, Windows Forms types and enum members, and the keys TYPEMAPS,
 * INHERITANCE and ACTIVEXTOINTRINSIC. There are also integer atoms for 0, 1 and 2. Every field is
 * public static, so all callers read the same instances. The Compound fields start as null and
 * nothing in this class assigns them, so a reader must not use one before other code has set it.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Declares no instance fields, and static fields are not part of an object's serialized state.
	/// Serializing an instance of this class therefore stores none of the atoms or compounds
	/// declared here.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Each Compound slot is writable rather than readonly, and all callers share it. Assigning
		/// a slot replaces it for every reader, and reading it before assignment yields null.
		/// </summary>
		public static Compound z1451 = null;
		public static Compound z1445 = null;
		public static Compound m440 = null;
		public static Compound z1435 = null;
		public static Compound m430 = null;
		public static Compound m402 = null;
		public static Compound m400 = null;
		public static Compound m398 = null;
		public static Compound m396 = null;
		public static Compound m388 = null;
		public static Compound z1379 = null;
		public static Compound m370 = null;
		public static Compound z1361 = null;
		public static Compound m358 = null;
		public static Compound m356 = null;
		public static Compound m346 = null;
		public static Compound z1337 = null;
		public static Compound m332 = null;
		public static Compound z1327 = null;
		public static Compound z1317 = null;
		public static Compound z1313 = null;
		public static Compound m310 = null;
		public static Compound m300 = null;
		public static Compound z1291 = null;
		public static Compound z1283 = null;
		public static Compound m280 = null;
		public static Compound z1277 = null;
		public static Compound z1265 = null;
		public static Compound m236 = null;
		public static Compound z1231 = null;
		public static Compound m226 = null;
		public static Compound z1221 = null;
		public static Compound m216 = null;
		public static Compound z1209 = null;
		public static Compound z1207 = null;
		public static Compound z1205 = null;
		public static Compound m166 = null;
		public static Compound z1127 = null;
		public static Compound m122 = null;
		public static Compound z1117 = null;
		public static Compound z1111 = null;
		public static Compound z1109 = null;
		public static Compound z1107 = null;
		public static Compound m68 = null;
		public static Compound z161 = null;
		public static Compound m56 = null;
		public static Compound m50 = null;
		public static Compound z147 = null;
		public static Compound z143 = null;
		
		/// <summary>
		/// These initializers run in text order before any field of the type is first read, so each
		/// atom below is already built and non-null when a caller reaches it.
		/// </summary>
		public static StringAtom m450 = new StringAtom("Refresh");
		public static StringAtom m444 = new StringAtom("WhatsThisHelpID");
		public static StringAtom z1439 = new StringAtom("Wallpaper");
		public static StringAtom m434 = new StringAtom("TintColor");
		public static StringAtom z1429 = new StringAtom("System.Drawing.Image");
		public static StringAtom m428 = new StringAtom(".Picture");
		public static StringAtom z1401 = new StringAtom("GetObject");
		public static StringAtom z1399 = new StringAtom("resources");
		public static StringAtom z1397 = new StringAtom("CType");
		public static StringAtom z1395 = new StringAtom("BackgroundImage");
		public static StringAtom z1387 = new StringAtom("Image");
		public static StringAtom m378 = new StringAtom("Handle.ToInt32");
		public static StringAtom z1369 = new StringAtom("FontTransparent");
		public static StringAtom z1363 = new StringAtom("size");
		public static StringAtom m360 = new StringAtom("Change");
		public static StringAtom z1357 = new StringAtom("Font");
		public static StringAtom z1355 = new StringAtom("FontHelper");
		public static StringAtom z1345 = new StringAtom("Font.Size");
		public static StringAtom m336 = new StringAtom("Drag");
		public static StringAtom z1331 = new StringAtom("Count");
		public static StringAtom m326 = new StringAtom("Text");
		/// <summary>
		/// Short BorderStyle member names. They are distinct atoms from the fully qualified forms
		/// in m60 and z155 further down, so code that compares atom text sees the two spellings as
		/// different values.
		/// </summary>
		public static StringAtom m312 = new StringAtom("BorderStyle.FixedSingle");
		public static StringAtom z1309 = new StringAtom("BorderStyle.None");
		public static StringAtom z1299 = new StringAtom("BorderStyle");
		public static StringAtom m290 = new StringAtom("AutoSize");
		public static StringAtom m286 = new StringAtom("match-case!");
		/// <summary>
		/// Integer atoms for 0, 1 and 2, declared in descending order. Like the string atoms, they
		/// are ready-made values that compound s-expressions can hold.
		/// </summary>
		public static IntegerAtom z1281 = new IntegerAtom(2);
		public static IntegerAtom m278 = new IntegerAtom(1);
		public static IntegerAtom z1275 = new IntegerAtom(0);
		public static StringAtom m264 = new StringAtom("TextAlign");
		public static StringAtom z1235 = new StringAtom("Multiline");
		public static StringAtom m230 = new StringAtom("LightColor");
		public static StringAtom z1225 = new StringAtom("BorderColor");
		public static StringAtom m220 = new StringAtom("ForeColor");
		public static StringAtom z1215 = new StringAtom("BackColor");
		public static StringAtom m204 = new StringAtom("System.Windows.Forms.Label");
		public static StringAtom z1165 = new StringAtom("mapped");
		/// <summary>
		/// Fully qualified ContentAlignment members for the middle row: Center, Right and Left. The
		/// enum type name itself is the separate atom m106.
		/// </summary>
		public static StringAtom m126 = new StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
		public static StringAtom z1121 = new StringAtom("System.Drawing.ContentAlignment.MiddleRight");
		public static StringAtom m116 = new StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
		public static StringAtom m106 = new StringAtom("System.Drawing.ContentAlignment");
		public static StringAtom z167 = new StringAtom("mhBorderRoundedCorners");
		public static StringAtom m60 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom z155 = new StringAtom("System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// Upper-case key atoms TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC sit beside the
		/// intrinsic control extender name in m46 and the full BorderStyle type name in m42.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m42 = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
