/*
 * Holds a fixed set of s-expression atoms and compound slots as public static fields, so every
 * reader in the application domain shares one copy. The string and integer atoms are built once by
 * static field initializers when the type is first used. Their strings include Windows Forms type
 * and member names, enum values, helper class and member names, and a few upper-case words. Every
 * Compound field starts null and nothing in this class assigns one, so a reader must either run
 * after other code has stored a value or handle null. There is no logic here beyond an empty
 * constructor, and instances carry no state of their own.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.pnmtq_XMPqujpo_drarovel 
{ 
		/// <summary>
		/// The attribute only lets instances be serialized, and serializers that honour it write
		/// instance fields. This class declares none, so a serialized instance carries no data, and
		/// neither the atoms nor the compounds travel with it.
		/// </summary>
		[System.SerializableAttribute()] 
		public class xxxxx 
		{ 
			/// <summary>
			/// The constructor does nothing and every field is static. Creating an instance
			/// therefore neither resets nor copies any atom or compound, and each instance sees
			/// exactly the same values as code that reads the fields through the type name.
			/// </summary>
			public xxxxx() {} 
			/// <summary>
			/// Each Compound field is public, static and not readonly, so any code can replace it,
			/// and the new value is seen by every later reader. Nothing here locks or guards these
			/// writes. A field stays null until some other code stores a compound in it, so reading
			/// one before that yields null.
			/// </summary>
			public static Compound z12375=null;
			public static Compound m2370=null;
			public static Compound z12357=null;
			public static Compound z12315=null;
			public static Compound z12313=null;
			public static Compound z12311=null;
			public static Compound m2264=null;
			public static Compound m2250=null;
			public static Compound m2236=null;
			public static Compound m2222=null;
			public static Compound m2208=null;
			public static Compound z12197=null;
			public static Compound m2162=null;
			public static Compound m2160=null;
			public static Compound m2158=null;
			public static Compound z12119=null;
			public static Compound m2118=null;
			public static Compound z12095=null;
			public static Compound m2090=null;
			public static Compound z12085=null;
			public static Compound m2080=null;
			public static Compound z12079=null;
			public static Compound m2074=null;
			public static Compound z12069=null;
			public static Compound m2064=null;
			public static Compound z12063=null;
			public static Compound m2058=null;
			public static Compound z12053=null;
			public static Compound m2048=null;
			public static Compound z12043=null;
			public static Compound m2042=null;
			public static Compound z12037=null;
			public static Compound m2032=null;
			public static Compound z12027=null;
			public static Compound m2026=null;
			public static Compound m2022=null;
			public static Compound z12017=null;
			public static Compound m2012=null;
			public static Compound z12007=null;
			public static Compound m2002=null;
			public static Compound z12001=null;
			public static Compound m1996=null;
			public static Compound z11991=null;
			public static Compound m1986=null;
			public static Compound z11981=null;
			public static Compound m1980=null;
			public static Compound z11975=null;
			public static Compound m1970=null;
			public static Compound z11965=null;
			public static Compound m1964=null;
			public static Compound z11959=null;
			public static Compound m1954=null;
			public static Compound z11949=null;
			public static Compound m1944=null;
			public static Compound z11943=null;
			public static Compound m1934=null;
			public static Compound z11929=null;
			public static Compound m1924=null;
			public static Compound z11919=null;
			public static Compound m1914=null;
			public static Compound z11909=null;
			public static Compound m1904=null;
			public static Compound z11899=null;
			public static Compound m1894=null;
			public static Compound z11889=null;
			public static Compound m1884=null;
			public static Compound z11879=null;
			public static Compound m1866=null;
			public static Compound z11861=null;
			public static Compound m1856=null;
			public static Compound z11851=null;
			public static Compound z11845=null;
			public static Compound z11843=null;
			public static Compound m1804=null;
			public static Compound z11797=null;
			public static Compound z11777=null;
			public static Compound m1772=null;
			public static Compound z11761=null;
			public static Compound m1716=null;
			public static Compound m1692=null;
			public static Compound z11689=null;
			public static Compound m1672=null;
			public static Compound m1670=null;
			public static Compound m1668=null;
			/// <summary>
			/// These Compound fields, like the rest of the block, are separate slots with no link
			/// to one another or to the atoms below. Their declaration order does not matter, since
			/// all of them are set to the same null value.
			/// </summary>
			public static Compound m1566=null;
			public static Compound m1562=null;
			public static Compound m1558=null;
			public static Compound m1556=null;
			public static Compound m1554=null;
			public static Compound m1552=null;
			public static Compound m1550=null;
			public static Compound z11537=null;
			public static Compound z11491=null;
			public static Compound z11477=null;
			public static Compound z11475=null;
			public static Compound z11385=null;
			public static Compound z11383=null;
			public static Compound z11381=null;
			public static Compound z11333=null;
			public static Compound z11313=null;
			public static Compound m1306=null;
			public static Compound z11293=null;
			public static Compound z11261=null;
			public static Compound z11259=null;
			public static Compound z11255=null;
			public static Compound z11147=null;
			public static Compound z11139=null;
			public static Compound z11133=null;
			public static Compound m1132=null;
			public static Compound m1116=null;
			public static Compound z11063=null;
			public static Compound m1032=null;
			public static Compound z11023=null;
			public static Compound z11015=null;
			public static Compound m1014=null;
			public static Compound m1008=null;
			public static Compound m908=null;
			public static Compound m900=null;
			public static Compound m882=null;
			public static Compound z1875=null;
			public static Compound z1867=null;
			public static Compound m866=null;
			public static Compound m858=null;
			public static Compound z1845=null;
			public static Compound m836=null;
			public static Compound m816=null;
			public static Compound m814=null;
			public static Compound z1703=null;
			public static Compound m694=null;
			public static Compound m688=null;
			public static Compound z1687=null;
			public static Compound z1671=null;
			public static Compound z1615=null;
			public static Compound z1587=null;
			public static Compound m586=null;
			public static Compound m580=null;
			public static Compound m566=null;
			public static Compound z1557=null;
			public static Compound m448=null;
			public static Compound z1439=null;
			public static Compound z1421=null;
			public static Compound z1413=null;
			public static Compound m404=null;
			public static Compound m402=null;
			public static Compound z1393=null;
			public static Compound z1379=null;
			public static Compound z1369=null;
			public static Compound m348=null;
			public static Compound m346=null;
			public static Compound m298=null;
			public static Compound m292=null;
			public static Compound z1291=null;
			public static Compound z1279=null;
			public static Compound m278=null;
			public static Compound m270=null;
			public static Compound z1261=null;
			public static Compound m224=null;
			public static Compound m202=null;
			public static Compound m200=null;
			public static Compound m152=null;
			public static Compound z1145=null;
			public static Compound z1143=null;
			public static Compound m130=null;
			public static Compound m128=null;
			public static Compound z1119=null;
			public static Compound z1109=null;
			public static Compound z169=null;
			public static Compound m46=null;
			/// <summary>
			/// This is the last of the null Compound slots. The atom fields that follow are the
			/// only ones that hold values as soon as the type is initialized.
			/// </summary>
			public static Compound z143=null;

					/// <summary>
					/// The atom fields are created by static initializers that run in declaration
					/// order, once per application domain, when the type is first touched. Each
					/// atom is built from a constant, so the order has no effect on the values.
					/// Because the fields are not readonly, replacing one changes what every reader
					/// sees from then on.
					/// </summary>
					public static StringAtom m2388 = new StringAtom("Checked");
					public static StringAtom m2374 = new StringAtom("optionButtonHelper1");
					public static StringAtom z12369 = new StringAtom("OptionButtonHelper");
					/// <summary>
					/// Windows Forms type names such as this one are stored as a single string,
					/// dots included. Code comparing against the atom therefore has to use the
					/// whole dotted name, not a short form such as "RadioButton".
					/// </summary>
					public static StringAtom m2310 = new StringAtom("System.Windows.Forms.RadioButton");
					public static StringAtom z12263 = new StringAtom("Value");
					public static StringAtom z12249 = new StringAtom("SmallChange");
					public static StringAtom z12235 = new StringAtom("Minimum");
					public static StringAtom z12221 = new StringAtom("Maximum");
					public static StringAtom z12207 = new StringAtom("LargeChange");
					public static StringAtom z12157 = new StringAtom("System.Windows.Forms.HScrollBar");
					public static StringAtom z12117 = new StringAtom("System.Windows.Forms.ControlBindingsCollection");
					/// <summary>
					/// The CheckState member names are each held as a full dotted string, and the
					/// type name on its own is in a separate atom. Each one is an independent
					/// field, so the order they appear in here carries no meaning.
					/// </summary>
					public static StringAtom m2094 = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
					public static StringAtom z12089 = new StringAtom("System.Windows.Forms.CheckState.Unchecked");
					public static StringAtom m2084 = new StringAtom("System.Windows.Forms.CheckState.Checked");
					public static StringAtom m2078 = new StringAtom("System.Windows.Forms.CheckState");
					/// <summary>
					/// The same pattern of full member names followed by a type-name atom repeats
					/// for ContentAlignment, ComboBoxStyle, Appearance, ScrollBars,
					/// HorizontalAlignment, BorderStyle and SelectionMode. Each member string holds
					/// the type name again, so the type name is stored both alone and inside every
					/// member string.
					/// </summary>
					public static StringAtom z12073 = new StringAtom("System.Windows.Forms.ContentAlignment.MiddleRight");
					public static StringAtom m2068 = new StringAtom("System.Windows.Forms.ContentAlignment.MiddleLeft");
					public static StringAtom m2062 = new StringAtom("System.Windows.Forms.ContentAlignment");
					public static StringAtom z12057 = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDownList");
					public static StringAtom m2052 = new StringAtom("System.Windows.Forms.ComboBoxStyle.DropDown");
					public static StringAtom z12047 = new StringAtom("System.Windows.Forms.ComboBoxStyle.Simple");
					public static StringAtom z12041 = new StringAtom("System.Windows.Forms.ComboBoxStyle");
					public static StringAtom m2036 = new StringAtom("System.Windows.Forms.Appearance.Button");
					public static StringAtom z12031 = new StringAtom("System.Windows.Forms.Appearance.Normal");
					public static StringAtom z12021 = new StringAtom("System.Windows.Forms.ScrollBars.Vertical");
					public static StringAtom m2016 = new StringAtom("System.Windows.Forms.ScrollBars.None");
					public static StringAtom z12011 = new StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
					public static StringAtom m2006 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
					public static StringAtom m2000 = new StringAtom("System.Windows.Forms.ScrollBars");
					public static StringAtom z11995 = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
					public static StringAtom m1990 = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
					public static StringAtom z11985 = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
					public static StringAtom z11979 = new StringAtom("System.Windows.Forms.HorizontalAlignment");
					public static StringAtom m1974 = new StringAtom("System.Windows.Forms.BorderStyle.None");
					public static StringAtom z11969 = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
					public static StringAtom z11963 = new StringAtom("System.Windows.Forms.BorderStyle");
					public static StringAtom m1958 = new StringAtom("System.Windows.Forms.SelectionMode.MultiSimple");
					public static StringAtom z11953 = new StringAtom("System.Windows.Forms.SelectionMode.One");
					public static StringAtom m1948 = new StringAtom("System.Windows.Forms.SelectionMode.MultiExtended");
					public static StringAtom m1942 = new StringAtom("System.Windows.Forms.SelectionMode");
					/// <summary>
					/// The cursor atoms mix full Cursors member names with short names that carry
					/// no namespace, such as CursorSizePointer, CursorIconPointer, CursorDefault
					/// and CursorHelper. The two kinds sit side by side but are plain strings, and
					/// nothing in this class pairs any short name with a dotted one.
					/// </summary>
					public static StringAtom z11933 = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
					public static StringAtom m1928 = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
					public static StringAtom z11923 = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
					public static StringAtom m1918 = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
					public static StringAtom z11913 = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
					public static StringAtom m1908 = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
					public static StringAtom z11903 = new StringAtom("CursorSizePointer");
					public static StringAtom m1898 = new StringAtom("System.Windows.Forms.Cursors.No");
					public static StringAtom z11893 = new StringAtom("CursorIconPointer");
					public static StringAtom m1888 = new StringAtom("System.Windows.Forms.Cursors.IBeam");
					public static StringAtom z11883 = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
					public static StringAtom m1878 = new StringAtom("CursorDefault");
					public static StringAtom z11877 = new StringAtom("CursorHelper");
					public static StringAtom z11865 = new StringAtom("System.Windows.Forms.Cursors.Cross");
					public static StringAtom m1860 = new StringAtom("System.Windows.Forms.Cursors.Help");
					public static StringAtom z11855 = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
					public static StringAtom m1850 = new StringAtom("System.Windows.Forms.Cursors.Arrow");
					/// <summary>
					/// The type name "System.Windows.Forms.Cursor" is held here in full. The bare
					/// word "Cursor" is held in a different field further down, so changing one
					/// atom leaves the other as it was.
					/// </summary>
					public static StringAtom m1842 = new StringAtom("System.Windows.Forms.Cursor");
					/// <summary>
					/// The atoms from here on are mostly single member or helper names, such as
					/// PerformClick, Focused, the Get and Set picture names and the button helper
					/// names. None of them carries a namespace or a type prefix.
					/// </summary>
					public static StringAtom z11803 = new StringAtom("PerformClick");
					public static StringAtom m1796 = new StringAtom("Focused");
					public static StringAtom m1776 = new StringAtom("commandButtonHelper1");
					public static StringAtom m1752 = new StringAtom("SetDownPictureProperty");
					public static StringAtom m1746 = new StringAtom("GetDownPictureProperty");
					public static StringAtom m1738 = new StringAtom("SetDisabledPictureProperty");
					public static StringAtom m1732 = new StringAtom("GetDisabledPictureProperty");
					public static StringAtom z11731 = new StringAtom("CommandButtonHelper");
					public static StringAtom z11715 = new StringAtom("AcceptButton");
					public static StringAtom z11691 = new StringAtom("CancelButton");
					public static StringAtom m1688 = new StringAtom("Equals");
					public static StringAtom z11667 = new StringAtom("System.Windows.Forms.Button");
					public static StringAtom z11565 = new StringAtom("DropDownList");
					/// <summary>
					/// This is one of exactly three IntegerAtom fields in the class, holding 0, 1
					/// and 2. Each is built from a long literal, so the atom receives a 64-bit
					/// value. They are declared among the ComboBoxStyle name atoms, but nothing in
					/// this class links any number to any name.
					/// </summary>
					public static IntegerAtom z11563 = new IntegerAtom(2L);
					public static StringAtom z11561 = new StringAtom("Simple");
					public static IntegerAtom z11559 = new IntegerAtom(1L);
					public static StringAtom z11557 = new StringAtom("DropDown");
					public static StringAtom z11555 = new StringAtom("ComboBoxStyle");
					/// <summary>
					/// "System", "Windows" and "Forms" appear here as separate one-word atoms,
					/// declared in reverse reading order. The same words also appear joined inside
					/// the dotted type-name atoms, so this namespace is present in two forms.
					/// </summary>
					public static StringAtom z11553 = new StringAtom("Forms");
					public static StringAtom z11551 = new StringAtom("Windows");
					public static StringAtom z11549 = new StringAtom("System");
					public static IntegerAtom z11547 = new IntegerAtom(0L);
					/// <summary>
					/// From here the atoms name properties and methods of list, combo and check
					/// controls, for example DropDownStyle, SelectedIndex, Items and Count, without
					/// any owning type name attached.
					/// </summary>
					public static StringAtom m1536 = new StringAtom("DropDownStyle");
					public static StringAtom m1524 = new StringAtom("SelectedText");
					public static StringAtom m1520 = new StringAtom("SelectionStart");
					public static StringAtom m1516 = new StringAtom("SelectionLength");
					public static StringAtom m1490 = new StringAtom("SelectedIndex");
					public static StringAtom m1476 = new StringAtom("Count");
					public static StringAtom m1474 = new StringAtom("Items");
					public static StringAtom m1380 = new StringAtom("System.Windows.Forms.ComboBox");
					public static StringAtom m1332 = new StringAtom("CheckState");
					public static StringAtom m1312 = new StringAtom("System.Windows.Forms.Appearance");
					public static StringAtom z11311 = new StringAtom("Style");
					public static StringAtom m1310 = new StringAtom("checkBoxHelper1");
					public static StringAtom z11305 = new StringAtom("CheckBoxHelper");
					public static StringAtom m1292 = new StringAtom("Image");
					public static StringAtom m1274 = new StringAtom("CheckAlign");
					/// <summary>
					/// The upper-case and underscore-prefixed strings here, like TYPEMAPS and
					/// ACTIVEXTOINTRINSIC further down, differ in form from the type and member
					/// names around them. They are still ordinary string atoms, and this class
					/// gives them no special handling.
					/// </summary>
					public static StringAtom m1258 = new StringAtom("_VbControlExtender_Intrinsic");
					public static StringAtom m1256 = new StringAtom("INHERITANCE");
					public static StringAtom m1254 = new StringAtom("System.Windows.Forms.CheckBox");
					public static StringAtom z1813 = new StringAtom("System.Windows.Forms.CheckedListBox");
					public static StringAtom m772 = new StringAtom("RemoveItem");
					public static StringAtom z1753 = new StringAtom("Clear");
					public static StringAtom m728 = new StringAtom("AddItem");
					public static StringAtom m702 = new StringAtom("TopIndex");
					public static StringAtom m670 = new StringAtom("Sorted");
					public static StringAtom m662 = new StringAtom("SetSelected");
					public static StringAtom z1649 = new StringAtom("GetSelected");
					public static StringAtom m614 = new StringAtom("FindForm");
					public static StringAtom z1595 = new StringAtom("GetNewIndex");
					public static StringAtom z1571 = new StringAtom("listBoxHelper1");
					public static StringAtom m556 = new StringAtom("SelectionMode");
					public static StringAtom m548 = new StringAtom("SetSelectedIndex");
					public static StringAtom m542 = new StringAtom("GetSelectedIndex");
					public static StringAtom z1541 = new StringAtom("ListBoxHelper");
					public static StringAtom z1519 = new StringAtom("SetItemData");
					public static StringAtom m506 = new StringAtom("GetItemData");
					public static StringAtom z1489 = new StringAtom("SetListItem");
					public static StringAtom m476 = new StringAtom("GetListItem");
					/// <summary>
					/// ListControlExtenders and the ListBoxHelper atoms near it are bare words,
					/// unlike the fully qualified control type names such as
					/// "System.Windows.Forms.ListBox" declared below.
					/// </summary>
					public static StringAtom z1475 = new StringAtom("ListControlExtenders");
					public static StringAtom z1447 = new StringAtom("IntegralHeight");
					public static StringAtom m420 = new StringAtom("ColorConstants");
					public static StringAtom m412 = new StringAtom("ForeColor");
					/// <summary>
					/// The "IFontDisp" type name and the "stdole" name it sits beside are kept in
					/// two separate atoms. The Windows Forms names, by contrast, keep the namespace
					/// joined to the type with dots.
					/// </summary>
					public static StringAtom z1403 = new StringAtom("IFontDisp");
					public static StringAtom z1401 = new StringAtom("stdole");
					public static StringAtom m392 = new StringAtom("Font");
					public static StringAtom m378 = new StringAtom("ColumnWidth");
					public static StringAtom m368 = new StringAtom("GetColumnWidth");
					public static StringAtom z1345 = new StringAtom("System.Windows.Forms.ListBox");
					public static StringAtom z1199 = new StringAtom("System.Windows.Forms.Panel");
					public static StringAtom z1151 = new StringAtom("SetToolTip");
					public static StringAtom m144 = new StringAtom("GetToolTip");
					public static StringAtom m142 = new StringAtom("ToolTipMain");
					public static StringAtom z1129 = new StringAtom("MousePointerConstants");
					/// <summary>
					/// "ValmeRia" matches the file name, and this atom holds it as plain text.
					/// </summary>
					public static StringAtom z1127 = new StringAtom("ValmeRia");
					/// <summary>
					/// "Cursor" is the bare form of a word that the full type-name atom above also
					/// contains. The two atoms are distinct objects with no link between them.
					/// </summary>
					public static StringAtom m118 = new StringAtom("Cursor");
					public static StringAtom m108 = new StringAtom("Index");
					public static StringAtom m102 = new StringAtom("GetControlIndex");
					/// <summary>
					/// ControlArrayHelper sits next to the GetControlIndex and Index atoms, but the
					/// adjacency is only textual. Each field is built and read on its own.
					/// </summary>
					public static StringAtom z1101 = new StringAtom("ControlArrayHelper");
					public static StringAtom m68 = new StringAtom("Text");
					/// <summary>
					/// TYPEMAPS and ACTIVEXTOINTRINSIC below follow the same upper-case form as
					/// INHERITANCE. Like every other atom here, they hold only their text.
					/// </summary>
					public static StringAtom m44 = new StringAtom("TYPEMAPS");
					public static StringAtom m42 = new StringAtom("System.Windows.Forms.GroupBox");
					public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
					public static StringAtom m6 = new StringAtom("");
				} 
		} 
