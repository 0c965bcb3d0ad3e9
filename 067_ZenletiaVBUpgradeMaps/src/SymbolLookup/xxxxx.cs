/*
 * Holds a shared pool of parser values from the Kablok s-expression library. It has a block of
 * Compound fields declared null, followed by string, integer and character atoms that are built
 * once when the type is initialized. The strings pair COM control names under MSComctlLib (toolbar
 * buttons, button menus, image lists, tab strips) with Windows Forms types and members, such as
 * "MSComctlLib.ImageList" and "System.Windows.Forms.ImageList". Every field is public static and
 * none is readonly, so code reaches them through the type name, and any reassignment is seen by
 * every reader. No method here reads or links the fields, so the class holds data only.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.SymbolLookup
{
/// <summary>
/// SerializableAttribute marks instances for runtime serialization, and that serialization writes
/// instance fields only. Every field here is static, so a serialized xxxxx instance carries no
/// data.
/// </summary>
[System.Serializable]
public class xxxxx
{
   /// <summary>
   /// The constructor sets nothing because all state is static. An instance is not needed to reach
   /// any atom or compound.
   /// </summary>
   public xxxxx()
   {
   }
/// <summary>
/// Each Compound field starts null, which is the same value a static reference field gets by
/// default, and nothing in this class assigns one. Reading a member through one of them before
/// other code stores a Compound there throws NullReferenceException.
/// </summary>
public static Compound m2412 = null;

public static Compound m2398 = null;

public static Compound z12397 = null;

public static Compound z12391 = null;

public static Compound z12379 = null;

public static Compound m2348 = null;

public static Compound z12347 = null;

public static Compound m2328 = null;

public static Compound z12319 = null;

public static Compound z12317 = null;

public static Compound z12315 = null;

public static Compound m2296 = null;

public static Compound z12287 = null;

public static Compound m2272 = null;

public static Compound m2270 = null;

public static Compound m2266 = null;

public static Compound m2262 = null;

public static Compound m2250 = null;

public static Compound m2244 = null;

public static Compound m2236 = null;

public static Compound m2228 = null;

public static Compound m2224 = null;

public static Compound z12223 = null;

public static Compound z12221 = null;

public static Compound m2218 = null;

public static Compound m2184 = null;

public static Compound z12179 = null;

public static Compound m2174 = null;

public static Compound z12169 = null;

public static Compound z12163 = null;

public static Compound m2158 = null;

public static Compound m2152 = null;

public static Compound z12139 = null;

public static Compound m2130 = null;

public static Compound z12125 = null;

public static Compound z12119 = null;

public static Compound m2114 = null;

public static Compound m2108 = null;

public static Compound z12091 = null;

public static Compound z12083 = null;

public static Compound z12079 = null;

public static Compound m2068 = null;

public static Compound z12059 = null;

public static Compound m2048 = null;

public static Compound z12025 = null;

public static Compound m2020 = null;

public static Compound z12013 = null;

public static Compound m2010 = null;

public static Compound z12007 = null;

public static Compound z11997 = null;

public static Compound z11983 = null;

public static Compound z11977 = null;

public static Compound m1972 = null;

public static Compound m1968 = null;

public static Compound z11927 = null;

public static Compound m1912 = null;

public static Compound z11805 = null;

public static Compound z11747 = null;

public static Compound m1646 = null;

public static Compound m1590 = null;

public static Compound m1578 = null;

public static Compound m1574 = null;

public static Compound m1486 = null;

public static Compound z11485 = null;

public static Compound z11483 = null;

public static Compound m1478 = null;

public static Compound z11473 = null;

public static Compound m1438 = null;

public static Compound z11433 = null;

public static Compound z11413 = null;

public static Compound m1368 = null;

public static Compound m1360 = null;

public static Compound m1356 = null;

public static Compound z11355 = null;

public static Compound m1354 = null;

public static Compound m1352 = null;

public static Compound m1350 = null;

public static Compound z11345 = null;

public static Compound m1326 = null;

public static Compound m1324 = null;

public static Compound z11313 = null;

public static Compound m1312 = null;

public static Compound m1294 = null;

public static Compound z11281 = null;

public static Compound z11269 = null;

public static Compound z11267 = null;

public static Compound m1258 = null;

public static Compound z11253 = null;

public static Compound m1248 = null;

public static Compound z11243 = null;

public static Compound m1238 = null;

public static Compound m1234 = null;

public static Compound z11207 = null;

public static Compound z11205 = null;

public static Compound z11203 = null;

public static Compound z11195 = null;

public static Compound m1186 = null;

public static Compound m1178 = null;

public static Compound m1150 = null;

public static Compound z11105 = null;

public static Compound z11099 = null;

public static Compound z11037 = null;

public static Compound z11021 = null;

public static Compound m1020 = null;

public static Compound m986 = null;

/// <summary>
/// These Compound fields are plain nulls like the ones above them. They have no link to the atoms
/// that follow, and the digits in their names do not line up with any atom field.
/// </summary>
public static Compound z1973 = null;

public static Compound z1967 = null;

public static Compound z1965 = null;

public static Compound z1963 = null;

public static Compound m924 = null;

public static Compound z1903 = null;

public static Compound m898 = null;

public static Compound z1869 = null;

public static Compound z1867 = null;

public static Compound z1859 = null;

public static Compound m858 = null;

public static Compound z1857 = null;

public static Compound z1855 = null;

public static Compound m838 = null;

public static Compound z1831 = null;

public static Compound m810 = null;

public static Compound z1803 = null;

public static Compound m790 = null;

public static Compound z1781 = null;

public static Compound z1779 = null;

public static Compound m760 = null;

public static Compound z1731 = null;

public static Compound z1729 = null;

public static Compound z1727 = null;

public static Compound m708 = null;

public static Compound z1695 = null;

public static Compound z1693 = null;

public static Compound z1673 = null;

public static Compound z1649 = null;

public static Compound z1605 = null;

public static Compound z1603 = null;

public static Compound z1561 = null;

public static Compound z1551 = null;

public static Compound m534 = null;

public static Compound z1513 = null;

public static Compound z1487 = null;

public static Compound m486 = null;

public static Compound m484 = null;

public static Compound z1471 = null;

public static Compound z1469 = null;

public static Compound z1459 = null;

public static Compound z1449 = null;

public static Compound m426 = null;

public static Compound z1423 = null;

public static Compound m422 = null;

public static Compound m420 = null;

public static Compound z1417 = null;

public static Compound z1315 = null;

public static Compound z1297 = null;

public static Compound z1279 = null;

public static Compound z1271 = null;

public static Compound m266 = null;

public static Compound z1255 = null;

public static Compound m252 = null;

public static Compound m230 = null;

public static Compound z1227 = null;

public static Compound z1201 = null;

public static Compound z1195 = null;

public static Compound m190 = null;

public static Compound z1185 = null;

public static Compound m172 = null;

public static Compound z1163 = null;

public static Compound m158 = null;

public static Compound m152 = null;

public static Compound m142 = null;

public static Compound z1137 = null;

public static Compound m132 = null;

public static Compound z1127 = null;

public static Compound m122 = null;

public static Compound z1117 = null;

public static Compound m112 = null;

public static Compound m106 = null;

public static Compound z1101 = null;

public static Compound m80 = null;

public static Compound m62 = null;

public static Compound z157 = null;

public static Compound m50 = null;

public static Compound z147 = null;

/// <summary>
/// This is the last Compound field. Every field after it is created with a new atom during type
/// initialization, so none of them starts null.
/// </summary>
public static Compound z143 = null;

/// <summary>
/// C# runs static field initializers in textual order when the type initializes, so the null
/// Compounds are set first and then each atom. No initializer refers to another field, so
/// reordering these lines would not change any value. Each atom is a single instance that every
/// user of the class shares.
/// </summary>
public static StringAtom z12411 = new StringAtom("tmpBool");

public static StringAtom m2390 = new StringAtom("tmpTab");

public static StringAtom m2378 = new StringAtom("SelectTab");

public static StringAtom z12371 = new StringAtom("Selected");

public static StringAtom z12327 = new StringAtom("ImageVarType");

public static StringAtom m2322 = new StringAtom("SetImageIndex");

public static StringAtom z12321 = new StringAtom("TabPageHelper");

/// <summary>
/// The whole dotted member path is stored as one string rather than as separate atoms. The same
/// holds for "ClientSize.Width", "ClientSize.Height", "Handle.ToInt32" and
/// "System.Drawing.ColorTranslator.ToOle" further down.
/// </summary>
public static StringAtom m2318 = new StringAtom("ImageList.Images.IndexOfKey");

public static StringAtom m2316 = new StringAtom("TabControl");

public static StringAtom m2286 = new StringAtom("HighLighted");

public static StringAtom z12271 = new StringAtom("ITab");

public static StringAtom z12261 = new StringAtom("NumTabs");

public static StringAtom z12249 = new StringAtom("ControlDefault");

public static StringAtom z12235 = new StringAtom("System.Windows.Forms.TabPage");

/// <summary>
/// The qualified COM interface name here and the short form "ITabs" on the next field are separate
/// atoms with different text. Code that holds one form will not find the other through string
/// equality.
/// </summary>
public static StringAtom z12233 = new StringAtom("MSComctlLib.ITabs");

public static StringAtom m2222 = new StringAtom("ITabs");

/// <summary>
/// Nested Windows Forms types keep their full dotted path inside one string, in the same way as the
/// top-level "System.Windows.Forms.TabControl" further down.
/// </summary>
public static StringAtom z12217 = new StringAtom("System.Windows.Forms.TabControl.TabPageCollection");

public static StringAtom z12183 = new StringAtom("OleDropMode");

public static StringAtom m2178 = new StringAtom("OleDrag");

public static StringAtom z12173 = new StringAtom("DeselectAll");

public static StringAtom m2168 = new StringAtom("TabWidthStyleConstants");

public static StringAtom z12167 = new StringAtom("SizeMode");

public static StringAtom m2162 = new StringAtom("TabStyle");

public static StringAtom z12157 = new StringAtom("Tabs");

public static StringAtom m2156 = new StringAtom("TabPages");

public static StringAtom z12151 = new StringAtom("TabMinWidth");

public static StringAtom z12143 = new StringAtom("Heigth");

public static StringAtom m2138 = new StringAtom("TabStyleConstants");

public static StringAtom m2134 = new StringAtom("ShowToolTips");

public static StringAtom z12129 = new StringAtom("Separators");

public static StringAtom m2124 = new StringAtom("Tab");

public static StringAtom z12123 = new StringAtom("SelectedTab");

public static StringAtom z12113 = new StringAtom("PlacementConstants");

public static StringAtom m2112 = new StringAtom("Alignment");

public static StringAtom z12107 = new StringAtom("MultiSelect");

public static StringAtom z12103 = new StringAtom("Multiline");

public static StringAtom m2058 = new StringAtom("hWnd");

public static StringAtom z12053 = new StringAtom("HotTrack");

public static StringAtom m2024 = new StringAtom("ClientTop");

public static StringAtom z12019 = new StringAtom("ClientLeft");

public static StringAtom m2012 = new StringAtom("ClientSize.Width");

public static StringAtom z12009 = new StringAtom("Size");

/// <summary>
/// "ClientSize" is kept on its own, and separately from its ".Width" and ".Height" paths. This
/// gives three distinct atoms that share one prefix.
/// </summary>
public static StringAtom m2006 = new StringAtom("ClientSize");

public static StringAtom m1996 = new StringAtom("ClientSize.Height");

public static StringAtom z11971 = new StringAtom("TabControlExtension");

public static StringAtom z11967 = new StringAtom("System.Windows.Forms.TabControl");

public static StringAtom m1924 = new StringAtom("ExtractIcon");

public static StringAtom z11911 = new StringAtom("CreateGraphics");

/// <summary>
/// The tilde is part of the stored text, and so is the one in the Y variant on the next field.
/// </summary>
public static StringAtom m1896 = new StringAtom("VB~TwipsToPixelsX");

public static StringAtom z11893 = new StringAtom("VB~TwipsToPixelsY");

public static StringAtom m1802 = new StringAtom("Draw");

public static StringAtom z11611 = new StringAtom("MSComctlLib.IImages");

public static StringAtom z11577 = new StringAtom("MSComctlLib.ListImage");

public static StringAtom z11573 = new StringAtom("IndexOfKey");

public static StringAtom m1518 = new StringAtom("MSComctlLib.ImageList");

public static StringAtom m1484 = new StringAtom("IImage");

public static StringAtom m1482 = new StringAtom("System.Drawing.Image");

public static StringAtom m1472 = new StringAtom("Add");

public static StringAtom z11437 = new StringAtom("Picture");

public static StringAtom m1432 = new StringAtom("tempImage");

public static StringAtom m1392 = new StringAtom("GetImageItem");

public static StringAtom z11391 = new StringAtom("ImageListHelper");

public static StringAtom z11353 = new StringAtom("IImages");

public static StringAtom z11349 = new StringAtom("System.Windows.Forms.ImageList.ImageCollection");

/// <summary>
/// This is one of the four IntegerAtom fields in the class, together with the values -1, 0 and 1
/// further down. Each is built from a long literal.
/// </summary>
public static IntegerAtom m1344 = new IntegerAtom(16L);

public static StringAtom z11323 = new StringAtom("System.Drawing.Size");

public static StringAtom z11311 = new StringAtom("ImageSize");

public static StringAtom m1280 = new StringAtom("Refresh");

public static StringAtom m1268 = new StringAtom("TransparentColor");

public static StringAtom m1266 = new StringAtom("System.Drawing.ColorTranslator.ToOle");

public static StringAtom z11257 = new StringAtom("Overlay");

public static StringAtom m1252 = new StringAtom("hImageList");

public static StringAtom z11247 = new StringAtom("UseMaskColor");

public static StringAtom m1242 = new StringAtom("Object");

public static StringAtom z11233 = new StringAtom("System.Windows.Forms.ImageListStreamer");

/// <summary>
/// The leading dot is part of the text. This atom is therefore not equal to "ImageStream", which is
/// held in a separate field a few lines below.
/// </summary>
public static StringAtom m1232 = new StringAtom(".ImageStream");

public static StringAtom z11231 = new StringAtom("match-case!");

public static StringAtom m1206 = new StringAtom("GetObject");

public static StringAtom m1204 = new StringAtom("resources");

public static StringAtom m1194 = new StringAtom("ImageStream");

public static StringAtom z11185 = new StringAtom("Location");

public static StringAtom z11177 = new StringAtom("Images");

/// <summary>
/// This is the only CharacterAtom in the class. It holds a single char rather than a one-character
/// string, so it is a different atom type from the StringAtom fields.
/// </summary>
public static CharacterAtom z11159 = new CharacterAtom('_');

public static StringAtom z11149 = new StringAtom("SetKeyName");

public static StringAtom m1114 = new StringAtom("Key");

public static StringAtom m1098 = new StringAtom("Keys");

public static StringAtom z11061 = new StringAtom("ListImages");

public static StringAtom z11053 = new StringAtom("MSComctlLib.ListImages");

public static StringAtom m1036 = new StringAtom("Controls");

public static StringAtom m984 = new StringAtom("BackColor");

public static StringAtom m962 = new StringAtom("System.Windows.Forms.ImageList");

public static StringAtom m910 = new StringAtom("MSComctlLib.ButtonMenus");

public static StringAtom m902 = new StringAtom("IButtonMenus");

public static StringAtom z1897 = new StringAtom("Parent");

public static StringAtom m884 = new StringAtom("MSComctlLib.IButtonMenu");

public static StringAtom z1883 = new StringAtom("Index");

public static StringAtom m868 = new StringAtom("Control");

public static StringAtom m866 = new StringAtom("System.Windows.Forms.ToolBar");

public static StringAtom m856 = new StringAtom("IButtonMenu");

public static StringAtom m854 = new StringAtom("System.Windows.Forms.ToolStripMenuItem");

public static StringAtom z1837 = new StringAtom("System.Windows.Forms.ToolStripItemImageScaling.None");

public static StringAtom m830 = new StringAtom("ImageScaling");

public static StringAtom z1809 = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");

public static StringAtom m802 = new StringAtom("DisplayStyle");

public static StringAtom z1791 = new StringAtom("MSComctlLib.ButtonMenu");

public static StringAtom z1789 = new StringAtom("ButtonMenus");

public static StringAtom m780 = new StringAtom("DropDownItems");

public static StringAtom m778 = new StringAtom("System.Windows.Forms.ToolStripSplitButton");

public static StringAtom z1759 = new StringAtom("Width");

public static StringAtom m730 = new StringAtom("CheckState");

public static StringAtom m728 = new StringAtom("System.Windows.Forms.ToolStripButton");

public static StringAtom m726 = new StringAtom("CType");

public static StringAtom z1707 = new StringAtom("Top");

public static StringAtom z1699 = new StringAtom("ToolTipText");

public static StringAtom m694 = new StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText");

public static StringAtom m692 = new StringAtom("TextImageRelation");

public static StringAtom m670 = new StringAtom("MixedState");

public static StringAtom m648 = new StringAtom("Left");

public static StringAtom m604 = new StringAtom("IndexOf");

public static StringAtom m602 = new StringAtom("Owner");

public static StringAtom m560 = new StringAtom("ImageKey");

public static StringAtom m550 = new StringAtom("ImageIndex");

public static StringAtom z1533 = new StringAtom("Height");

public static StringAtom m522 = new StringAtom("Enabled");

public static IntegerAtom m510 = new IntegerAtom(-1L);

public static StringAtom z1509 = new StringAtom("MSComctlLib.Button");

public static StringAtom m508 = new StringAtom("Description");

public static StringAtom m494 = new StringAtom("CheckOnClick");

public static StringAtom z1485 = new StringAtom("_VbControlExtender_Intrinsic");

public static StringAtom z1483 = new StringAtom("System.Windows.Forms.ToolStripItem");

public static StringAtom m478 = new StringAtom("Tag");

public static StringAtom m470 = new StringAtom("Caption");

public static StringAtom m468 = new StringAtom("IButton");

public static StringAtom z1467 = new StringAtom("Button");

public static StringAtom z1453 = new StringAtom("Count");

public static StringAtom m448 = new StringAtom("Clear");

public static StringAtom m442 = new StringAtom("Text");

public static StringAtom m440 = new StringAtom("Name");

public static StringAtom z1437 = new StringAtom("MSComctlLib.IButtons");

public static StringAtom z1425 = new StringAtom("Item");

public static StringAtom m424 = new StringAtom("DEFAULTPROPERTIES");

public static StringAtom z1421 = new StringAtom("IButtons");

/// <summary>
/// The text "MSComctllib" differs in letter case from the "MSComctlLib" prefix used in the other
/// type-name atoms. Case-sensitive string comparison treats the two as different.
/// </summary>
public static StringAtom z1419 = new StringAtom("MSComctllib");

public static StringAtom m416 = new StringAtom("System.Windows.Forms.ToolStripItemCollection");

public static StringAtom m314 = new StringAtom("CanOverflow");

public static StringAtom m296 = new StringAtom("Visible");

public static IntegerAtom m288 = new IntegerAtom(0L);

public static IntegerAtom z1287 = new IntegerAtom(1L);

public static StringAtom m270 = new StringAtom("TextAlignment");

public static StringAtom z1265 = new StringAtom("Style");

public static StringAtom m260 = new StringAtom("ShowItemToolTips");

/// <summary>
/// "SaveToolbar" here and "SaveToolBar" on the next field differ only in the case of one letter and
/// are kept as two atoms. The same holds for the "RestoreToolbar" pair that follows.
/// </summary>
public static StringAtom z1251 = new StringAtom("SaveToolbar");

public static StringAtom m250 = new StringAtom("SaveToolBar");

public static StringAtom m226 = new StringAtom("RestoreToolbar");

public static StringAtom z1225 = new StringAtom("RestoreToolBar");

public static StringAtom m200 = new StringAtom("FindForm");

/// <summary>
/// "OLEDropMode" and "OLEDrag" in upper case sit alongside "OleDropMode" and "OleDrag" further up.
/// Each spelling has its own atom.
/// </summary>
public static StringAtom m194 = new StringAtom("OLEDropMode");

public static StringAtom z1189 = new StringAtom("OLEDrag");

public static StringAtom m184 = new StringAtom("Negotiate");

public static StringAtom z1171 = new StringAtom("Cursor");

public static StringAtom m162 = new StringAtom("MouseIcon");

public static StringAtom z1157 = new StringAtom("ImageList");

public static StringAtom z1151 = new StringAtom("Handle.ToInt32");

public static StringAtom z1141 = new StringAtom("HotImageList");

public static StringAtom m136 = new StringAtom("HelpFile");

public static StringAtom z1131 = new StringAtom("HelpContextID");

public static StringAtom m126 = new StringAtom("DisabledImageList");

public static StringAtom z1121 = new StringAtom("Customize");

public static StringAtom m116 = new StringAtom("ButtonWidth");

public static StringAtom z1111 = new StringAtom("Items");

public static StringAtom z1105 = new StringAtom("ButtonHeight");

public static StringAtom m100 = new StringAtom("BorderStyle");

public static StringAtom m74 = new StringAtom("AllowCustomize");

public static StringAtom z161 = new StringAtom("Appearance");

public static StringAtom m56 = new StringAtom("AboutBox");

/// <summary>
/// The all-capitals words such as this one, "DEFAULTPROPERTIES", "INHERITANCE" and
/// "ACTIVEXTOINTRINSIC" are ordinary StringAtom values. Nothing in their type sets them apart from
/// the other strings.
/// </summary>
public static StringAtom m48 = new StringAtom("TYPEMAPS");

public static StringAtom m46 = new StringAtom("VbControlExtender");

public static StringAtom m44 = new StringAtom("INHERITANCE");

public static StringAtom m42 = new StringAtom("System.Windows.Forms.ToolStrip");

public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");

public static StringAtom m6 = new StringAtom("");
}
}
