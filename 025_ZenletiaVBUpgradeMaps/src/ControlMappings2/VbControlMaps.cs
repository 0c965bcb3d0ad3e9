/*
 * Exposes public static fields of two kinds: string atoms and compound slots. Each string atom is
 * built once from a literal while the type initializes, and every later read returns that same
 * instance. Each compound slot starts as null, and nothing in this class ever assigns one. No
 * field reads another, so there is no call order to keep beyond the runtime rule that static
 * initializers finish before a static field is first read. Several atoms repeat parts of one
 * another's text, such as an enum name and its members, so related literals must be edited
 * together.
 */
namespace Zenletia.VBUpgrade.Maps.ControlMappings2
{
	using System;
	
	/// <summary>
	/// The serializable mark covers instance state only. Every field here is static, so a
	/// serialized instance of this class carries no field data. Deserializing one neither restores
	/// nor changes any of the values below.
	/// </summary>
	[Serializable()]
	public class VbControlMaps
	{
		/// <summary>
		/// The compound slots run from here through CompoundMapping143. The explicit null on each
		/// matches the default a static reference field gets anyway. The slots are public and not
		/// readonly, so any code may store a compound in one at any time, and later reads see the
		/// last stored reference. Reading a slot before it is set yields null, and calling a member
		/// on that null throws a NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1232 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11229 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11227 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11225 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping11223 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping1066 = null;
		/// <summary>
		/// Each slot is a separate field even where the digits look alike, as with
		/// CompoundMapping1050 and CompoundMapping1046. Storing a compound in one never changes
		/// another, because each holds its own reference.
		/// </summary>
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
		/// <summary>
		/// CompoundMapping1973 sits between CompoundMapping978 and CompoundMapping968, so
		/// declaration order does not follow the numbers. A slot whose only initializer is null
		/// gets the same value wherever it is declared, so moving or adding one in this block
		/// changes no value.
		/// </summary>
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
		/// <summary>
		/// CompoundMapping64, CompoundMapping50 and CompoundMapping46 are public slots in the same
		/// way as the longer-numbered ones. The number of digits in a name sets no rule anywhere in
		/// this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping64 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping46 = null;
		/// <summary>
		/// This is the last compound slot. Every field from the next line on is a string atom with
		/// a constructor call as its initializer, and those initializers run in the order written
		/// when the type is initialized.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMapping143 = null;
		/// <summary>
		/// Like every atom below, this one is created once, and each read returns that same
		/// instance until some code reassigns the field. If any StringAtom constructor in this
		/// class threw, the runtime would wrap the error in a TypeInitializationException, and
		/// every later access to any field of the class would fail the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Item = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		/// <summary>
		/// The stored text is all upper case while the field name is mixed case; TypeMaps,
		/// Inheritance, ActiveXToIntrinsic and Vb6ActiveXToIntrinsic below do the same. The atom
		/// carries the literal, not the field name, so renaming the field leaves its text
		/// unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultProperties = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		/// <summary>
		/// F21ComboColumnsName and F21ComboName have the same text before the dot and differ only
		/// after it. Neither is built from the other, so a change to that shared first part must be
		/// made in both literals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ComboColumnsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Combo.SOLTEZO_Columns");
		/// <summary>
		/// Unlike the other atoms, this text begins with a dot. Written after a name it therefore
		/// gives a dotted path with no extra separator: after Combo1 it reads Combo1.DataMode.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataModeSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".DataMode");
		/// <summary>
		/// From here through AllowInput, as with Item above, each atom holds a bare name with no
		/// dots, spelled exactly like its field. Field identifier and stored text match one to one
		/// in this run, unlike several later atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Focus = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAll = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirst = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBounds = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBounds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsItemInList = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsItemInList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetBookmark = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBookmark");
		/// <summary>
		/// Columns and the later Cols are two atoms with different text. Neither is a prefix of the
		/// other, and each is matched only by its own literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Columns = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItem = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Width = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Visible = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Top = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Text = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		/// <summary>
		/// TabStop and TabIndex share their first three letters but are whole, separate literals.
		/// Any test on the full text tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStop = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
		/// <summary>
		/// SelText, SelStart and SelLength share the prefix Sel, and each keeps its own instance.
		/// Reassigning one of these fields leaves the other two untouched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelText");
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
		/// The text of ForeColor is a prefix of ForeColorOdd and ForeColorEven, just as BackColor's
		/// is of BackColorOdd and BackColorEven. Each is still its own atom with its own whole
		/// text.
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
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowInput = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowInput");
		/// <summary>
		/// This name repeats its first part after the dot, so its two halves are equal.
		/// F21ToolTipName, F21PopupCommentName and F21CommentFormName follow the same
		/// two-equal-halves shape.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ComboName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Combo.SOLTEZO_Combo");
		/// <summary>
		/// This literal and the next each equal the text of F21SearchFieldTypes plus a dot and one
		/// member name. That enum text followed by .ftCheckBox gives this literal exactly. All
		/// three are written out in full, so renaming the enum part means editing all three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchCheckBoxFieldType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftCheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchTextBoxFieldType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES.ftTextBox");
		/// <summary>
		/// The enum name is declared after the two member atoms that repeat it. That order is
		/// harmless because no initializer here reads another field. If one were changed to build
		/// its text from this field, it would have to be declared after it, since a static field
		/// read before its initializer runs is still null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21SearchFieldTypes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Search.SOLTEZO_Search.FIELDTYPES");
		/// <summary>
		/// From here through F21CommentGetCurrentComments, each atom is the text of
		/// F21CommentTypeEnum plus a dot and one more part: that prefix plus .Offer gives this
		/// literal. Nine atoms follow this pattern. Their last parts keep underscores in
		/// Vendor_Item and Item_Master, which the field names drop.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentOfferType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Offer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentCategoryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Category");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentSubCategoryType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.SubCategory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentPresentationType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Presentation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentProductType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Product");
		/// <summary>
		/// F21CommentVendorItemType comes just before F21CommentVendorType. Its text extends the
		/// Vendor member name with _Item, so the two literals share a prefix but are separate exact
		/// values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentVendorItemType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor_Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentVendorType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Vendor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentItemMasterType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.Item_Master");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentGetCurrentComments = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType.GetCurrentComments");
		/// <summary>
		/// This is the bare enum name that the nine atoms above extend, and its text is a prefix of
		/// each of theirs. Declaring it last does not affect them, because none of their
		/// initializers reads it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentTypeEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment.eCommentType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastRow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastCol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21ToolTipName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_ToolTip.SOLTEZO_ToolTip");
		/// <summary>
		/// The field is named SetGcVars, but the literal is spelled SetgcVars, with a lower-case g
		/// and c. The atom carries the literal, so any case-sensitive comparison against it must
		/// use that spelling, not the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetGcVars = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetgcVars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Initialized = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Initialized");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayPopup = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayPopup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YPos = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YPos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom XPos = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("XPos");
		/// <summary>
		/// The field is named Sql but stores SQL in upper case. As with the other case mismatches
		/// here, the literal is what the atom holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Sql = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Font = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Comment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comment");
		/// <summary>
		/// F21PopupCommentName and F21CommentFormName differ only by the word Popup, which appears
		/// in both halves of this literal and in neither half of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21PopupCommentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_PopupComment.SOLTEZO_PopupComment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarsIn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VarsIn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearGrid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializeProps = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitializeProps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckIfDirty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckIfDirty");
		/// <summary>
		/// The literal keeps an underscore, ReadData_ItemVendor, that the field name drops.
		/// ReadData on the next line is this text without its suffix, so the two are separate atoms
		/// even though one text begins with the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadDataItemVendor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadData_ItemVendor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadData = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadData");
		/// <summary>
		/// CommentRecords is a prefix of CommentRecordsTotal on the next line. Each is still a
		/// distinct whole literal and a distinct instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecords = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentRecords");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentRecordsTotal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentRecordsTotal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Enabled = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBoldColumnTitles = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBoldColumnTitles");
		/// <summary>
		/// SkuId and VendorId store SkuID and VendorID, ending in an upper-case D. Once more, field
		/// name and stored text differ in case only.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SkuId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkuID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VendorId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VendorID");
		/// <summary>
		/// IsDataSaved and IsDataChanged differ only in their last word. Like every atom here, each
		/// is created once and then shared by every reader of the field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataSaved = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDataSaved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDataChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDataChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommentType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommentType");
		/// <summary>
		/// ShowSaveButton, ShowSaveExitButton and ShowExitButton overlap in text but are three
		/// separate literals. Neither of the two shorter ones is a prefix of the longest, because
		/// the middle words differ.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSaveButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSaveExitButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSaveExitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowExitButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowExitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowToolBar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowToolBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21CommentFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_Comment.SOLTEZO_Comment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Refresh = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		/// <summary>
		/// BackColor here, together with BackColorOdd and BackColorEven declared much earlier,
		/// forms the same prefix pattern as the ForeColor atoms. Declaration position has no effect
		/// on any of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorRight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TitleBarColorRight");
		/// <summary>
		/// The literal OLE_COLOR is upper case with an underscore, unlike the field name OleColor.
		/// It sits between the two title bar colour atoms but has no link to them in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBarColorLeft = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TitleBarColorLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Caption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowMinimize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowMinimize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowClose = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowClose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GradientOn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GradientOn");
		/// <summary>
		/// Unlike the other control names, the type part here carries an extra leading "c"
		/// ("cSOLTEZO_TitleBar"), so it cannot be built by repeating the library name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom F21TitleBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
		/// <summary>
		/// This atom and the next two each equal the text of BorderStyleType, declared a few lines
		/// later, plus a dot and one member name. That type text followed by .None gives this
		/// group's last literal. They name the Windows Forms BorderStyle members as text only and
		/// create no reference to that type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// TypeMaps, Inheritance, ActiveXToIntrinsic and Vb6ActiveXToIntrinsic hold upper-case
		/// text. The last differs from the third only by its leading VB6, so an exact text match
		/// never confuses the two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMaps = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// This literal begins with an underscore and puts another between its words, which the
		/// field name VbControlExtenderIntrinsic leaves out. VbControlExtender below stores
		/// VBControlExtender with an upper-case B, so the two texts differ in case as well as
		/// length.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Inheritance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// BorderStyleType is initialized after the three member atoms that repeat its text. None
		/// of them reads this field, so the order has no effect on their values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtender = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBControlExtender");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6ActiveXToIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB6ACTIVEXTOINTRINSIC");
		/// <summary>
		/// EmptyString is the last initializer in the class. By the time any field of this class
		/// can be read, the whole block, this atom included, has already been built.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
