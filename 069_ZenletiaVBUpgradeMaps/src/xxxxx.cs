/*
 * Keeps a fixed table of shared s-expression values in public static fields. The values are string
 * atoms built from literal names (properties, methods, types, qualified enum members and
 * "dbg"-prefixed constants), seven integer atoms, and compound fields that start out null. The
 * class has no methods and no instance state, so every caller reads and writes the values through
 * the type name. The runtime runs the atom initializers once, in textual order, no later than the
 * first access to a static field. None of the initializers refers to another field, so their order
 * never changes a result. Nothing in this class builds a compound. Because every field is public
 * and not readonly, any code with access can assign or replace any entry, and all readers see that
 * change.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Only instance fields take part in serialization, and this class declares none. A serialized
	/// instance therefore carries none of the atoms or compounds; those belong to the type, not to
	/// any object.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// The constructor is empty because there is nothing per instance to set up. C# does not
		/// allow static members to be reached through an instance reference, so creating an object
		/// gives no extra access to the table.
		/// </summary>
		public xxxxx()
		{
		}
		/// <summary>
		/// Each compound field starts as null, and no initializer here replaces it. A reader must
		/// expect null until some other code has assigned the field. The field is static and
		/// writable, so one assignment changes the value for every reader in the process.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m914 = null;
		/// <summary>
		/// Each string atom is created once from the literal given and then shared by every reader.
		/// No two fields in this table hold the same literal, so each text has exactly one atom
		/// instance here. A new entry with a text already present would add a second, separate
		/// instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.SplitCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1913 = null;
		/// <summary>
		/// Three literals in this table begin with "VB~": this one and the two declared near the
		/// end. They are kept exactly as written, tilde included. Axis and direction are part of
		/// each literal, so a caller picks among them by choosing the field, not by building the
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1883 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m884 = null;
		/// <summary>
		/// Short names such as "Visible" here and "VisibleRows" near the end are separate atoms
		/// with separate literals. Neither is derived from the other, so changing one literal
		/// leaves the other untouched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m864 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m862 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Editor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1865 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1863 = null;
		/// <summary>
		/// "Value" and "CellValue" likewise live in two independent fields. Editing one to match
		/// the other would make the table hold the same text twice.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m854 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1849 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m844 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1833 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1839 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m828 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1829 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m834 = null;
		/// <summary>
		/// This is one of four all-upper-case literals in the table; the others are "TYPEMAPS",
		/// "INHERITANCE" and "ACTIVEXTOINTRINSIC". Their case is stored as written, and nothing in
		/// this class compares texts, so how case is treated is up to the code that reads them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m822 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1821 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m824 = null;
		/// <summary>
		/// "Add", "RemoveAt" and "Item" are stored only as text here. This class never calls or
		/// resolves them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1811 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m820 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m812 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m774 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1791 = null;
		/// <summary>
		/// The three fully qualified type names (this one and those on the split-collection and
		/// data-column fields) each sit in their own atom. Namespace and type are kept in one
		/// literal, not split into parts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1767 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m766 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m596 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nada");
		/// <summary>
		/// "Top", "Left", "Width" and "Height" are four independent atoms. Compound fields declared
		/// between them are plain neighbours in the source; declaration order creates no link
		/// between fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m586 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m594 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1593 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1597 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1587 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1569 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m580 = null;
		/// <summary>
		/// The dotted literal "SelectedCols.Clear" is one atom holding the whole text. The dot is a
		/// character in the string, so this table never produces the two halves as separate names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m536 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedCols.Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m570 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m530 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1531 = null;
		/// <summary>
		/// Qualified enum member names and "dbg"-prefixed names are declared alternately from here
		/// on. For the tab-action group there are three of each: grid, column and control
		/// navigation. Nothing here pairs them, so any pairing is made by whatever reads these
		/// fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1525 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1537 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m518 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgGridNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1517 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m526 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1509 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgColumnNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m508 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1507 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m492 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgControlNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1483 = null;
		/// <summary>
		/// The "TabAction" name is declared after the values it sits beside. Because no initializer
		/// reads another field, this order makes no difference at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m460 = null;
		/// <summary>
		/// The scroll-bar group holds three qualified names: Automatic, Always and None. Five "dbg"
		/// names sit near them: dbgAutomatic, dbgBoth, dbgVertical, dbgHorizontal and dbgNone. The
		/// counts differ, so a caller cannot match them one-to-one by position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1451 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1475 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgAutomatic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1449 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m468 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBoth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1447 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgVertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgHorizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m448 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m438 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNone");
		/// <summary>
		/// The line-style group holds five qualified names: Inset, Raised, Double, Single and None.
		/// It also holds seven "dbg" names, counting the colour-named lines, dbgUseForeColor and
		/// dbgNoDividers, which appear alongside them in mixed order. The counts differ here as
		/// well, so the grouping rests on the readers, not on declaration order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgLightGrayLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m410 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgUseForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1409 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m408 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m400 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgInset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1391 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m392 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgRaised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m382 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1383 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgDarkGrayLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1373 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgBlackLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1355 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNoDividers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1353 = null;
		/// <summary>
		/// "Style", "RowDivider" and "RowDividerStyle" are three distinct atoms. The longest is not
		/// assembled from the other two, so renaming one leaves the rest unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m354 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m340 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m352 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDivider");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m330 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1347 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowDividerStyle");
		/// <summary>
		/// This is the only literal in the table ending in "!". It is stored as a plain string
		/// atom, and this class attaches no behaviour to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1341 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m320 = null;
		/// <summary>
		/// The marquee group is the one balanced group: seven qualified names, seven "dbg" names
		/// and seven integer atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m310 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m300 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m332 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgFloatingEditor");
		/// <summary>
		/// The L suffix passes a 64-bit long to the IntegerAtom constructor. From here down, each
		/// integer atom follows one qualified-name/dbg-name pair, counting down 6, 5, 4, 3, 2, 1,
		/// 0. Nothing in this class connects an integer to its neighbours, so the countdown is
		/// declaration layout only.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m322 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgNoMarquee");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1321 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgHighlightRowRaiseCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m302 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgHighlightRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m292 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgHighlightCell");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1291 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1289 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgSolidCellBorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1279 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dbgDottedCellBorder");
		/// <summary>
		/// The atom for zero is a real, non-null instance, unlike the compound fields, which start
		/// as null. A reader testing for null therefore does not treat this entry as missing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m268 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// "MarqueeStyle" is declared after all seven of its marquee entries. It is followed by the
		/// plain property names "ScrollBars", "HeadLines", "Font" and "HeadingStyle", each an
		/// independent atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadLines");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m278 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m280 = null;
		/// <summary>
		/// "FormatLocked", "ErrorText" and "EditActive" are stored only as text. Compound fields
		/// declared among them stay null regardless.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormatLocked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m290 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ErrorText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EditActive");
		/// <summary>
		/// The row-sizing group has only two qualified names, None and IndividualRows, plus
		/// "AllowRowSizing". Unlike the other enum groups, it has no "dbg" names beside it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.IndividualRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowRowSizing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;
		/// <summary>
		/// "RowContaining", "RowBookmark" and, a few fields later, "ToString" are method-like names
		/// held as text. This class does not invoke any of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowContaining");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowBookmark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1225 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m220 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m208 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m194 = null;
		/// <summary>
		/// "HScrollBar" and "VScrollBar" are separate from the "ScrollBars" atom above. No field
		/// here combines or splits these names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m122 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RowHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1165 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m164 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1133 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1123 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1119 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1105 = null;
		/// <summary>
		/// The lower-case "mapped" is one more standalone literal. Its placement between compound
		/// fields has no effect on its value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z187 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z189 = null;
		/// <summary>
		/// This is the fourth fully qualified type name in the table. Its literal repeats the
		/// namespace prefix used by the other qualified entries, but it is stored as its own atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;
		/// <summary>
		/// "VisibleRows" and the two "VB~" literals that follow appear late in declaration order.
		/// They are still created by the same one-time type initialization as every other atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m142 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleRows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m82 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m132 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m118 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~PixelsToTwipsX");
		/// <summary>
		/// "Col", "Columns" and "Row" are short literals that are also prefixes of longer ones
		/// elsewhere, such as "RowHeight" and "RowBookmark". Each is still a distinct atom with its
		/// own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m104 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
