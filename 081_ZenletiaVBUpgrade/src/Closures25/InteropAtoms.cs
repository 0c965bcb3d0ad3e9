/*
 * Holds shared literal atoms, mostly strings, that other code reads by field name: member
 * modifiers, property accessor words and prefixes, renaming suffixes, color type and mapping
 * names, and conversion call names. Every field is public static and not readonly, so one instance
 * of each atom serves all readers, and any code may replace it.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures25 
{
	/// <summary>
	/// The class is marked Serializable, but every member is static, so serializing an instance
	/// carries none of these atoms.
	/// </summary>
	[Serializable()]
	public class InteropAtoms
	{
		public static  CharacterAtom UnderscoreChar = new CharacterAtom('_');
		/// <summary>
		/// CachedCompound1 to CachedCompound5 start as null, and nothing in this class assigns
		/// them. Readers must handle null until some other code stores a compound there.
		/// </summary>
		public static  Compound CachedCompound4 = null;
		/// <summary>
		/// The modifier keywords RENAMES, SHADOWS and OVERRIDES are held only in upper case.
		/// </summary>
		public static  StringAtom RenamesKeyword = new StringAtom("RENAMES");
		public static  StringAtom ConvertToInt32Name = new StringAtom("System.Convert.ToInt32");
		public static  StringAtom ForeColorName = new StringAtom("ForeColor");
		public static  StringAtom ClassKeyword = new StringAtom("class");
		public static  StringAtom PropertyKeyword = new StringAtom("Property");
		public static  StringAtom GetKeyword = new StringAtom("Get");
		/// <summary>
		/// Get, ~Set and ~Let are three separate atoms, one for each property accessor form.
		/// </summary>
		public static  StringAtom TildeSetPrefix = new StringAtom("~Set");
		public static  Compound CachedCompound2 = null;
		/// <summary>
		/// _Renamed, _renamed, _renamed1 and _renamed2 are four distinct atoms. To use a suffix,
		/// pick the field for that exact spelling.
		/// </summary>
		public static  StringAtom RenamedUpperSuffix = new StringAtom("_Renamed");
		public static  StringAtom UnexpectedNewEnumMessage = new StringAtom("Unexpected get result for NewEnum property");
		public static  StringAtom ConvertToUInt32Name = new StringAtom("System.Convert.ToUInt32");
		public static  StringAtom TildeLetPrefix = new StringAtom("~Let");
		public static  StringAtom DotSeparator = new StringAtom(".");
		public static  StringAtom ColorConstantsName = new StringAtom("ColorConstants");
		/// <summary>
		/// RuntimeBootstrap binds this atom as the starting value of DeffIdentation.
		/// </summary>
		public static  StringAtom EmptyString = new StringAtom("");
		public static  IntegerAtom OneAtom = new IntegerAtom(1);
		public static  StringAtom ColorFromOleName = new StringAtom("System.Drawing.ColorTranslator.FromOle");
		public static  StringAtom Renamed1Suffix = new StringAtom("_renamed1");
		/// <summary>
		/// The two user-control prefixes differ only in the case of "usercontrol", and both
		/// spellings are kept as separate atoms.
		/// </summary>
		public static  StringAtom UserControlLowerPrefix = new StringAtom("vb.usercontrol.");
		public static  StringAtom RenamedSuffix = new StringAtom("_renamed");
		public static  StringAtom UserControlPrefix = new StringAtom("vb.UserControl.");
		public static  StringAtom ShadowsKeyword = new StringAtom("SHADOWS");
		public static  StringAtom Renamed2Suffix = new StringAtom("_renamed2");
		public static  Compound CachedCompound1 = null;
		public static  StringAtom OleColorName = new StringAtom("OLE_COLOR");
		public static  StringAtom SystemColorConstantsName = new StringAtom("SystemColorConstants");
		public static  StringAtom DefaultPropertyRulesNote = new StringAtom("DefaultProperty Rules: Add DefaultMemberAttribute");
		public static  StringAtom OverridesKeyword = new StringAtom("OVERRIDES");
		public static  StringAtom DotItemSuffix = new StringAtom(".Item");
		public static  StringAtom ItemName = new StringAtom("Item");
		public static  StringAtom UnderscoreItemName = new StringAtom("_Item");
		public static  Compound CachedCompound3 = null;
		public static  StringAtom OleColorMapping1 = new StringAtom("mapping-OLE-COLOR-1");
		public static  Compound CachedCompound5 = null;
		public static  StringAtom ValueName = new StringAtom("Value");
		public static  StringAtom OleColorMapping2 = new StringAtom("mapping-OLE-COLOR-2");
	}
}
