/*
 * Gathers a set of shared static values in one class. It starts with a long run of public Compound
 * slots that all begin as null. Then come StringAtom constants whose text is either a dotted
 * qualified name, such as library.class or library.class.member, or a bare word. Every member is
 * static, so callers use the class name and all see the same objects; no field is readonly, so any
 * write replaces the value for every reader in the process. Each atom is built once by its own
 * field initializer from a fixed string, and no initializer reads another field. The class has no
 * methods, so nothing here reads, fills or combines these fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.FormControlMaps {
	/// <summary>
	/// The attribute lets instances go through runtime serialization, but the class declares only
	/// static fields, and static fields are not part of an instance's serialized state. A
	/// serialized VbControlMaps therefore carries none of the Compound slots or atoms below. In
	/// each process the atoms come from the static initializers again and the Compound slots start
	/// at null.
	/// </summary>
	[Serializable]
       public class VbControlMaps 
	{

		/// <summary>
		/// Each CompoundMapping field below starts as null, and no code in this class assigns it,
		/// so a reader gets null until something outside the class stores a Compound there. The
		/// fields are public, static and writable, so one assignment is seen by every caller in the
		/// process, and no lock in this class orders a write against a concurrent read. Test for
		/// null before using any of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11507 = null;
		/// <summary>
		/// The numeric suffixes are only part of each name; nothing in this class computes or looks
		/// up a field by its number. Names one digit apart, such as CompoundMapping1468 and
		/// CompoundMapping1463 further down, are wholly separate slots. A mistyped suffix therefore
		/// still compiles but silently picks a different field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1468 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1462 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1460 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1458 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1456 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1418 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1412 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1410 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1408 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1406 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1368 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1366 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1364 = null;
		/// <summary>
		/// CompoundMapping1362 here and CompoundMapping1363 further down differ only in the last
		/// digit, as do CompoundMapping1364 and its neighbours. Check the full suffix when storing
		/// a value into a slot or reading one out.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1362 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1324 = null;
		/// <summary>
		/// Five-digit suffixes such as 11319 sit in the same list as four- and three-digit ones,
		/// and the list is not sorted by number. Find a slot by its exact name rather than by its
		/// position among the declarations. Declaration order has no effect on the values, since
		/// each field is set to null on its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11319 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11313 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11309 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11305 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1298 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1296 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1294 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1292 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1232 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11229 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11227 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11225 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11223 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1066 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1050 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1046 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1026 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11021 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1006 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping978 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1973 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping968 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1963 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping958 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1953 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping948 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1943 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping938 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1929 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping924 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1919 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping914 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1909 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping904 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1887 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1883 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping878 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping874 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1869 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping864 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1855 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping850 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1833 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1829 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping824 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1819 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping812 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping810 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping808 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping806 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping768 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping764 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1759 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1757 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1755 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping754 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping716 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1711 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1705 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1703 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1701 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1699 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1661 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping656 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1651 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping646 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1641 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping636 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1631 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping626 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1621 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1615 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1613 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1611 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1609 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1571 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1567 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping562 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping558 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping554 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1549 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping544 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping540 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping534 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping532 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping530 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping528 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping490 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1485 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1479 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1473 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping468 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1463 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping458 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1453 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1449 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping442 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping440 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping438 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping436 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1363 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1357 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping352 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1347 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping342 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1337 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping332 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping326 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1321 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping316 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1311 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping306 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1301 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping296 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1291 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping286 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1281 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping276 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1271 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1259 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1257 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1255 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1253 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping178 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping148 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1131 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1129 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping169 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping64 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping46 = null;
		/// <summary>
		/// CompoundMapping143 is the last Compound slot. Every atom after it, unlike the slots, is
		/// given a non-null object during type initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping143 = null;

        // other consts 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Mapped = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		/// <summary>
		/// The caption path names SOLTEZO_SearchCtl, but the struct path on the next line names
		/// SOLTEZO_Search. The two prefixes differ on purpose in the text, so edit each path on
		/// its own. Making them match would change which name each atom carries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchCaptionPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_SearchCtl.SOLTEZO_SearchCtl.FIELDSTRUCT.Caption");
		/// <summary>
		/// This path ends at the FIELDSTRUCT segment and names the structure itself, while the
		/// caption path above goes one segment further to its Caption member. The button pair below
		/// has the same shape, so the two field paths and the two button paths form parallel sets.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchFieldStructPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDSTRUCT");
		/// <summary>
		/// Built like the field caption path: the SOLTEZO_SearchCtl segment twice, then the
		/// structure name, then Caption. Only the structure segment differs, BUTTONSTRUCT instead
		/// of FIELDSTRUCT. Each string is its own literal, so changing the prefix of one caption
		/// path does not change the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchButtonCaptionPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_SearchCtl.SOLTEZO_SearchCtl.BUTTONSTRUCT.Caption");
		/// <summary>
		/// Like the field struct path, this uses the SOLTEZO_Search prefix rather than the
		/// SOLTEZO_SearchCtl prefix of its caption path, and stops at BUTTONSTRUCT without a member
		/// segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchButtonStructPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Search.SOLTEZO_Search.BUTTONSTRUCT");
		/// <summary>
		/// The text has two equal dot-separated parts, library then class. F21ComboName,
		/// F21ToolTipName, F21PopupCommentName and F21CommentFormName further down share this
		/// shape. F21ComboColumnName, F21ComboColumnsName and F21TitleBarName keep the two-part
		/// form but have a class part that differs from the library part.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21FlexGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_FlexGroup.SOLTEZO_FlexGroup");
		/// <summary>
		/// CellValue and CellText on the next line are separate atoms whose texts differ only in
		/// the second word. Here each field name matches its text exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellText");
		/// <summary>
		/// Inside this class, the simple name String in an expression such as String.Empty or
		/// String.Format binds to this StringAtom field, not to System.String from the using
		/// directive, because member lookup finds the field first. Code added to this class that
		/// needs the .NET type in an expression must write string or System.String. Outside the
		/// class this field is reached as VbControlMaps.String.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom String = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
		/// <summary>
		/// "SOLTEZO_Column" (singular) and "SOLTEZO_Columns" (plural, further down) are separate
		/// names, one letter apart. Check which one is meant before using either.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ComboColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Combo.SOLTEZO_Column");
		/// <summary>
		/// Item is a bare word with no library or class part, unlike the qualified names around it,
		/// so the text alone does not tie it to any control.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Item = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// Several atoms carry text spelled or cased differently from their field names. Examples
		/// are DEFAULTPROPERTIES here, and further down SQL, SetgcVars, SkuID, VendorID, OLE_COLOR,
		/// ReadData_ItemVendor and VBControlExtender. Any code that compares text must use the
		/// literal, not the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultProperties = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		/// <summary>
		/// The text of this Columns name begins with the whole text of the Column name, so a
		/// starts-with or contains test for SOLTEZO_Combo.SOLTEZO_Column also matches this one.
		/// Compare whole strings to tell them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ComboColumnsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Combo.SOLTEZO_Columns");
		/// <summary>
		/// This atom begins with a dot, so it reads as a suffix rather than a full name. For
		/// example, appending it to F21ComboName would give
		/// "SOLTEZO_Combo.SOLTEZO_Combo.DataMode". Removing the leading dot would join the two
		/// parts without a separator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataModeSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DataMode");
		/// <summary>
		/// From Focus to AddItem the atoms hold bare words with no dots. Unlike the qualified F21
		/// names, nothing in their text ties them to a library or a control.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Focus = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAll = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirst = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBounds = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBounds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsItemInList = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsItemInList");
		/// <summary>
		/// GetBookmark and the Bookmark atom further down are separate atoms whose texts differ by
		/// the Get prefix. Bookmark is a suffix of this text, so an ends-with test matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetBookmark = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBookmark");
		/// <summary>
		/// Columns, ColumnHeaders and Cols below are three distinct texts. Nothing in this class
		/// relates one atom to another, so Cols is not treated as a short form of Columns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Columns = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItem = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
		/// <summary>
		/// From Width down to AllowInput the fields run in reverse alphabetical order of their
		/// text. Order has no effect at run time, since each initializer builds its own atom from a
		/// constant string. Keeping new entries in place makes a duplicate easier to spot. A second
		/// field with the same text would still hold a separate StringAtom object, because each
		/// initializer calls new.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Width = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Visible = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Top = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Text = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStop = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelText");
		/// <summary>
		/// SelStart, SelText above and SelLength below share the Sel prefix, so a test on the first
		/// letters alone matches all three; compare the full text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStart = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLength = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Rows = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Parent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownItems = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListWidthAutoSize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListWidthAutoSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoValidate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoValidate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Left = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Height = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
		/// <summary>
		/// ForeColorOdd and ForeColorEven extend the plain ForeColor text two lines down, and
		/// BackColorOdd and BackColorEven follow the same pattern. The plain BackColor atom is
		/// declared much later, next to BorderStyle, not beside its Odd and Even forms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorOdd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColorOdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorEven = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColorEven");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DroppedDown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DroppedDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldList = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFieldList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeaders = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Cols = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cols");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidation = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Bookmark = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorOdd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorOdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorEven = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorEven");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoRestore = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoRestore");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowNull = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowNull");
		/// <summary>
		/// AllowInput ends the reverse-alphabetical run. The qualified combo name after the next
		/// comment starts a different group, so a new bare word placed after this point would break
		/// the run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowInput = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowInput");
		/// <summary>
		/// Note that F21ComboColumnName and F21ComboColumnsName share the "SOLTEZO_Combo." library
		/// prefix with this name but end in a different class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ComboName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Combo.SOLTEZO_Combo");
		/// <summary>
		/// Each field-type path is F21SearchFieldTypes plus a dot and a member. For example,
		/// SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES followed by .ftCheckBox gives this text. The
		/// three strings are separate literals, so renaming the FIELDTYPES segment means editing
		/// all three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchCheckBoxFieldType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftCheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchTextBoxFieldType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox");
		/// <summary>
		/// The enum path is declared after its two members. No initializer here depends on another,
		/// so it does not need to come first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchFieldTypes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES");
		/// <summary>
		/// The nine atoms from Offer down to GetCurrentComments each equal F21CommentTypeEnum plus
		/// a dot and a member name. For example, SOLTEZO_Comment.SOLTEZO_Comment.eCommentType
		/// followed by .Offer gives this text. The prefix is written out in each literal rather
		/// than built from the enum path, so a change to it must be made in all ten strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentOfferType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentCategoryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentSubCategoryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentPresentationType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentProductType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
		/// <summary>
		/// Vendor_Item and the plain Vendor on the next line share their text up to Vendor, so a
		/// starts-with test against the Vendor path also accepts Vendor_Item; compare whole
		/// strings. Vendor_Item and Item_Master keep their underscores in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentVendorItemType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentVendorType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentItemMasterType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
		/// <summary>
		/// GetCurrentComments sits under the same eCommentType path as the members above, with the
		/// same four-segment shape. Nothing in the text marks it as different from them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentGetCurrentComments = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
		/// <summary>
		/// The enum path alone has three segments. It is also F21CommentFormName, declared further
		/// down, with .eCommentType appended.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentTypeEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
		/// <summary>
		/// LastRow and LastCol are bare words. Col here is abbreviated, while the atoms above use
		/// both Cols and Columns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastRow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastCol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ToolTipName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_ToolTip.SOLTEZO_ToolTip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetGcVars = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetgcVars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Initialized = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Initialized");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayPopup = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayPopup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPos = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YPos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPos = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XPos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Sql = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Font = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Comment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comment");
		/// <summary>
		/// This has the same two-equal-parts shape as F21FlexGroupName. Its library segment differs
		/// from that of F21CommentFormName, so neither text is a prefix of the other, and the bare
		/// Comment atom above is separate from both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21PopupCommentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_PopupComment.SOLTEZO_PopupComment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarsIn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VarsIn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearGrid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializeProps = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitializeProps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckIfDirty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckIfDirty");
		/// <summary>
		/// ReadData on the next line is a textual prefix of ReadData_ItemVendor here, so a
		/// starts-with test on ReadData matches both. The underscore in this text does not appear
		/// in the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadDataItemVendor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadData_ItemVendor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadData");
		/// <summary>
		/// CommentRecords is likewise a prefix of CommentRecordsTotal on the next line, and the
		/// bare Comment atom above is a prefix of both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecords = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentRecords");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecordsTotal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentRecordsTotal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Enabled = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBoldColumnTitles = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBoldColumnTitles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkuId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkuID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VendorId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VendorID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataSaved = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDataSaved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDataChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentType");
		/// <summary>
		/// ShowSaveButton, ShowSaveExitButton and ShowExitButton differ only in their middle words.
		/// ShowSaveButton is not a prefix of ShowSaveExitButton, though both start with ShowSave.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSaveButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveExitButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSaveExitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowExitButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowExitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowToolBar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowToolBar");
		/// <summary>
		/// This has two equal parts, like the other control names. Appending .eCommentType gives
		/// the enum path above, and the comment-type members extend that path one segment further.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Refresh = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		/// <summary>
		/// BorderStyle here is the bare word, while BorderStyleType below holds the full Windows
		/// Forms type name System.Windows.Forms.BorderStyle. They are different texts and not
		/// interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		/// <summary>
		/// TitleBarColorRight and TitleBarColorLeft are split by the OLE_COLOR atom. Both share the
		/// TitleBarColor prefix, so only the final word tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TitleBarColorRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorLeft = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TitleBarColorLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Caption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowMinimize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowMinimize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowClose = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GradientOn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GradientOn");
		/// <summary>
		/// The class part here is "cSOLTEZO_TitleBar", with a leading lowercase c, unlike the
		/// other control names, which repeat the library name unchanged. Keep the extra c in the
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21TitleBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
		/// <summary>
		/// Each of the three border-style atoms equals BorderStyleType plus a dot and a member of
		/// the Windows Forms BorderStyle enumeration. For example, System.Windows.Forms.BorderStyle
		/// followed by .Fixed3D gives this text. Fixed3D, FixedSingle and None are the three
		/// members that enumeration defines.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// TYPEMAPS, INHERITANCE, ACTIVEXTOINTRINSIC and VB6ACTIVEXTOINTRINSIC are written in
		/// capitals, like DEFAULTPROPERTIES above, unlike the mixed-case words elsewhere in the
		/// class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMaps = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// This text starts with an underscore and writes Vb in mixed case, while the
		/// VBControlExtender atom below writes VB in capitals. Neither text is a prefix of the
		/// other, so a case-sensitive match on one never finds the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Inheritance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// This is the full type path that the three border-style atoms above extend. Declaring it
		/// after them is harmless, since each initializer uses only its own string literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// The text ACTIVEXTOINTRINSIC is a suffix of VB6ACTIVEXTOINTRINSIC two lines down, so an
		/// ends-with or contains test for this one also matches that one. Compare the whole text to
		/// tell them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtender = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBControlExtender");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6ActiveXToIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB6ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");


	}
}
