/*
 * Holds a shared table of s-expression values as public static fields of one class: Compound slots
 * that start out null, then StringAtom and IntegerAtom values, each built from a literal. The
 * fields are reached through the class name, so each field exists once per application domain.
 * Since none is readonly, a write to one is seen by every later reader. No initializer reads
 * another field, so the textual order in which the runtime runs them changes no value. All of them
 * have run before any static field of the class is first read.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpD1_Tqmju_drarovel
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// Runtime serialization stores instance fields, and this class declares only static ones. A
	/// serialized instance therefore records none of the Compound slots or atoms, and deserializing
	/// one neither restores nor replaces them. The class has the implicit public constructor, so
	/// instances can be created, but they carry no state.
	/// </summary>
	[System.Serializable]
	public class xxxxx
	{
		/// <summary>
		/// Every Compound slot starts as null, which is also the default a static reference field
		/// gets without an initializer. The class is not partial, and nothing in it assigns these
		/// slots. Any code that reads a slot before something else sets it gets null and must check
		/// before calling into it.
		/// </summary>
		public static Compound m5168 = null;
		/// <summary>
		/// Writing a reference into one of these fields is atomic in .NET, so a concurrent reader
		/// sees either null or a whole reference, never a torn value. Nothing here orders such a
		/// write against writes to other slots. A reader that sees one slot filled cannot conclude
		/// from this class alone that another slot is filled too.
		/// </summary>
		public static Compound m5160 = null;
		public static Compound z15155 = null;
		public static Compound m5136 = null;
		public static Compound m5134 = null;
		public static Compound m5132 = null;
		public static Compound m5130 = null;
		public static Compound m5128 = null;
		public static Compound m5126 = null;
		public static Compound m5124 = null;
		public static Compound m5122 = null;
		public static Compound z15111 = null;
		public static Compound m5074 = null;
		public static Compound m5066 = null;
		public static Compound z15065 = null;
		public static Compound m5056 = null;
		public static Compound z15043 = null;
		public static Compound z15035 = null;
		public static Compound z15031 = null;
		public static Compound z15027 = null;
		public static Compound z15017 = null;
		public static Compound m5016 = null;
		public static Compound z15007 = null;
		public static Compound z15005 = null;
		public static Compound z14991 = null;
		public static Compound m4974 = null;
		public static Compound z14969 = null;
		public static Compound m4964 = null;
		public static Compound m4960 = null;
		public static Compound z14955 = null;
		public static Compound z14949 = null;
		public static Compound z14947 = null;
		public static Compound z14945 = null;
		public static Compound m4900 = null;
		public static Compound m4886 = null;
		public static Compound z14877 = null;
		public static Compound z14867 = null;
		public static Compound m4858 = null;
		public static Compound z14853 = null;
		public static Compound m4848 = null;
		public static Compound m4838 = null;
		public static Compound z14837 = null;
		public static Compound m4828 = null;
		public static Compound z14823 = null;
		public static Compound m4818 = null;
		public static Compound z14795 = null;
		public static Compound m4790 = null;
		public static Compound z14785 = null;
		public static Compound m4780 = null;
		public static Compound m4768 = null;
		public static Compound m4766 = null;
		public static Compound m4752 = null;
		public static Compound m4738 = null;
		public static Compound m4724 = null;
		public static Compound m4710 = null;
		public static Compound m4708 = null;
		public static Compound z14687 = null;
		public static Compound m4664 = null;
		public static Compound m4662 = null;
		public static Compound z14659 = null;
		public static Compound m4654 = null;
		public static Compound m4644 = null;
		public static Compound z14643 = null;
		public static Compound z14641 = null;
		public static Compound m4626 = null;
		public static Compound m4620 = null;
		public static Compound m4618 = null;
		public static Compound m4616 = null;
		public static Compound m4574 = null;
		public static Compound z14535 = null;
		public static Compound m4528 = null;
		public static Compound m4526 = null;
		public static Compound z14511 = null;
		public static Compound z14509 = null;
		public static Compound z14487 = null;
		public static Compound z14483 = null;
		public static Compound m4482 = null;
		public static Compound z14431 = null;
		public static Compound m4430 = null;
		public static Compound m4428 = null;
		public static Compound m4426 = null;
		public static Compound z14387 = null;
		public static Compound m4382 = null;
		public static Compound z14377 = null;
		public static Compound m4372 = null;
		public static Compound z14367 = null;
		public static Compound m4366 = null;
		public static Compound z14361 = null;
		public static Compound m4356 = null;
		public static Compound z14351 = null;
		public static Compound m4346 = null;
		public static Compound z14341 = null;
		public static Compound m4340 = null;
		public static Compound z14335 = null;
		public static Compound m4330 = null;
		public static Compound z14325 = null;
		public static Compound m4320 = null;
		public static Compound z14315 = null;
		public static Compound m4310 = null;
		public static Compound z14305 = null;
		public static Compound m4300 = null;
		public static Compound z14295 = null;
		public static Compound m4290 = null;
		public static Compound z14289 = null;
		public static Compound m4284 = null;
		public static Compound z14279 = null;
		public static Compound m4266 = null;
		public static Compound m4262 = null;
		public static Compound z14255 = null;
		public static Compound z14251 = null;
		public static Compound z14247 = null;
		public static Compound m4246 = null;
		public static Compound z14239 = null;
		public static Compound z14235 = null;
		public static Compound z14231 = null;
		public static Compound m4226 = null;
		public static Compound m4222 = null;
		public static Compound z14217 = null;
		public static Compound z14213 = null;
		public static Compound m4208 = null;
		public static Compound z14171 = null;
		public static Compound z14169 = null;
		public static Compound z14167 = null;
		public static Compound z14119 = null;
		public static Compound m4078 = null;
		public static Compound m4076 = null;
		public static Compound z14055 = null;
		public static Compound m4052 = null;
		public static Compound z14049 = null;
		public static Compound m4010 = null;
		public static Compound z14001 = null;
		public static Compound z13997 = null;
		public static Compound m3992 = null;
		public static Compound m3946 = null;
		public static Compound z13921 = null;
		public static Compound m3918 = null;
		public static Compound z13915 = null;
		public static Compound m3912 = null;
		public static Compound z13909 = null;
		public static Compound m3906 = null;
		public static Compound z13903 = null;
		public static Compound m3900 = null;
		public static Compound z13861 = null;
		public static Compound z13843 = null;
		public static Compound m3796 = null;
		public static Compound m3782 = null;
		public static Compound z13781 = null;
		public static Compound z13747 = null;
		public static Compound z13727 = null;
		public static Compound m3724 = null;
		public static Compound z13721 = null;
		public static Compound m3680 = null;
		public static Compound m3668 = null;
		public static Compound m3666 = null;
		public static Compound m3664 = null;
		public static Compound m3662 = null;
		public static Compound z13659 = null;
		public static Compound z13647 = null;
		public static Compound m3632 = null;
		public static Compound m3596 = null;
		public static Compound m3582 = null;
		public static Compound m3530 = null;
		public static Compound z13509 = null;
		public static Compound m3494 = null;
		public static Compound m3492 = null;
		public static Compound m3490 = null;
		public static Compound z13451 = null;
		public static Compound z13447 = null;
		public static Compound z13443 = null;
		public static Compound m3438 = null;
		public static Compound m3436 = null;
		public static Compound m3434 = null;
		public static Compound z13395 = null;
		public static Compound z13391 = null;
		public static Compound z13387 = null;
		public static Compound m3382 = null;
		public static Compound m3380 = null;
		public static Compound m3338 = null;
		public static Compound m3330 = null;
		public static Compound z13323 = null;
		public static Compound m3318 = null;
		public static Compound m3312 = null;
		public static Compound m3310 = null;
		public static Compound m3262 = null;
		public static Compound z13257 = null;
		public static Compound m3252 = null;
		public static Compound m3246 = null;
		public static Compound m3244 = null;
		public static Compound z13205 = null;
		public static Compound z13201 = null;
		public static Compound z13197 = null;
		public static Compound z13191 = null;
		public static Compound z13187 = null;
		public static Compound m3182 = null;
		public static Compound m3180 = null;
		public static Compound z13141 = null;
		public static Compound z13137 = null;
		public static Compound z13131 = null;
		public static Compound m3094 = null;
		public static Compound z13081 = null;
		public static Compound m3080 = null;
		public static Compound z13079 = null;
		public static Compound m3078 = null;
		public static Compound z13053 = null;
		public static Compound z13023 = null;
		public static Compound m2996 = null;
		public static Compound z12989 = null;
		public static Compound z12979 = null;
		public static Compound z12971 = null;
		public static Compound z12967 = null;
		public static Compound z12963 = null;
		public static Compound z12959 = null;
		public static Compound z12949 = null;
		public static Compound m2924 = null;
		public static Compound z12921 = null;
		public static Compound z12919 = null;
		public static Compound m2902 = null;
		public static Compound m2896 = null;
		public static Compound m2894 = null;
		public static Compound m2892 = null;
		public static Compound z12853 = null;
		public static Compound z12849 = null;
		public static Compound z12845 = null;
		public static Compound m2840 = null;
		public static Compound z12835 = null;
		public static Compound z12829 = null;
		public static Compound z12789 = null;
		public static Compound z12787 = null;
		public static Compound z12785 = null;
		public static Compound m2746 = null;
		public static Compound m2736 = null;
		public static Compound z12727 = null;
		public static Compound m2722 = null;
		public static Compound m2706 = null;
		public static Compound z12691 = null;
		public static Compound z12687 = null;
		public static Compound m2680 = null;
		public static Compound m2678 = null;
		public static Compound m2676 = null;
		public static Compound z12637 = null;
		public static Compound m2632 = null;
		public static Compound m2626 = null;
		public static Compound z12621 = null;
		public static Compound m2612 = null;
		public static Compound m2610 = null;
		public static Compound m2606 = null;
		public static Compound z12585 = null;
		public static Compound z12583 = null;
		public static Compound z12581 = null;
		public static Compound m2542 = null;
		public static Compound m2538 = null;
		public static Compound m2534 = null;
		public static Compound z12529 = null;
		public static Compound z12527 = null;
		public static Compound m2488 = null;
		public static Compound m2484 = null;
		public static Compound m2480 = null;
		public static Compound m2476 = null;
		public static Compound m2472 = null;
		public static Compound m2468 = null;
		public static Compound m2464 = null;
		public static Compound m2460 = null;
		public static Compound z12455 = null;
		public static Compound z12453 = null;
		public static Compound m2414 = null;
		public static Compound z12331 = null;
		public static Compound z12329 = null;
		public static Compound z12327 = null;
		public static Compound z12323 = null;
		public static Compound z12321 = null;
		public static Compound z12317 = null;
		public static Compound z12247 = null;
		public static Compound m2244 = null;
		public static Compound z12205 = null;
		public static Compound m2202 = null;
		public static Compound m2200 = null;
		public static Compound m2198 = null;
		public static Compound m1784 = null;
		public static Compound m1782 = null;
		public static Compound z11779 = null;
		public static Compound z11773 = null;
		public static Compound z11755 = null;
		public static Compound z11753 = null;
		public static Compound z11739 = null;
		public static Compound m1552 = null;
		public static Compound z11547 = null;
		public static Compound z11527 = null;
		public static Compound z11507 = null;
		public static Compound z11487 = null;
		public static Compound m1462 = null;
		public static Compound m1444 = null;
		public static Compound z11439 = null;
		public static Compound m1434 = null;
		public static Compound z11429 = null;
		public static Compound m1424 = null;
		public static Compound z11419 = null;
		public static Compound m1414 = null;
		public static Compound z11391 = null;
		public static Compound m1386 = null;
		public static Compound z11381 = null;
		public static Compound m1376 = null;
		public static Compound z11371 = null;
		public static Compound m1366 = null;
		public static Compound z11361 = null;
		public static Compound m1356 = null;
		public static Compound m1346 = null;
		public static Compound m1328 = null;
		public static Compound m1310 = null;
		public static Compound z11301 = null;
		public static Compound m1296 = null;
		public static Compound z11291 = null;
		public static Compound m1288 = null;
		public static Compound z11285 = null;
		public static Compound z11275 = null;
		public static Compound m1266 = null;
		public static Compound m1258 = null;
		public static Compound z11253 = null;
		public static Compound z11245 = null;
		public static Compound m1240 = null;
		public static Compound z11235 = null;
		public static Compound z11225 = null;
		public static Compound z11211 = null;
		public static Compound m1202 = null;
		public static Compound z11197 = null;
		public static Compound m1190 = null;
		public static Compound z11149 = null;
		public static Compound m1134 = null;
		public static Compound m1132 = null;
		public static Compound m1130 = null;
		public static Compound m1128 = null;
		public static Compound z11103 = null;
		public static Compound z11091 = null;
		public static Compound m1086 = null;
		public static Compound m1076 = null;
		public static Compound m1066 = null;
		public static Compound m1052 = null;
		public static Compound m1038 = null;
		public static Compound m1024 = null;
		public static Compound m1010 = null;
		public static Compound m996 = null;
		public static Compound m994 = null;
		public static Compound m980 = null;
		public static Compound m958 = null;
		public static Compound m944 = null;
		public static Compound z1935 = null;
		public static Compound z1929 = null;
		public static Compound m910 = null;
		public static Compound z1905 = null;
		public static Compound m896 = null;
		public static Compound z1877 = null;
		public static Compound m872 = null;
		public static Compound z1871 = null;
		public static Compound z1865 = null;
		public static Compound m860 = null;
		public static Compound z1855 = null;
		public static Compound m852 = null;
		public static Compound z1849 = null;
		public static Compound z1839 = null;
		public static Compound m830 = null;
		public static Compound z1825 = null;
		public static Compound m820 = null;
		public static Compound z1815 = null;
		public static Compound m810 = null;
		public static Compound z1805 = null;
		public static Compound m800 = null;
		public static Compound m796 = null;
		public static Compound m792 = null;
		public static Compound m788 = null;
		public static Compound m784 = null;
		public static Compound m780 = null;
		public static Compound z1777 = null;
		public static Compound m774 = null;
		public static Compound m764 = null;
		public static Compound z1755 = null;
		public static Compound z1745 = null;
		public static Compound z1731 = null;
		public static Compound m722 = null;
		public static Compound z1717 = null;
		public static Compound m700 = null;
		public static Compound z1695 = null;
		public static Compound m688 = null;
		public static Compound m682 = null;
		public static Compound z1675 = null;
		public static Compound m672 = null;
		public static Compound m662 = null;
		public static Compound m660 = null;
		public static Compound z1651 = null;
		public static Compound z1641 = null;
		public static Compound z1611 = null;
		public static Compound z1597 = null;
		public static Compound z1583 = null;
		public static Compound m574 = null;
		public static Compound z1569 = null;
		public static Compound m548 = null;
		public static Compound m546 = null;
		public static Compound z1537 = null;
		public static Compound z1531 = null;
		public static Compound m520 = null;
		public static Compound z1481 = null;
		public static Compound m468 = null;
		public static Compound z1463 = null;
		public static Compound m458 = null;
		public static Compound z1441 = null;
		public static Compound z1433 = null;
		public static Compound m428 = null;
		public static Compound z1423 = null;
		public static Compound m412 = null;
		public static Compound m404 = null;
		public static Compound m394 = null;
		public static Compound z1389 = null;
		public static Compound z1379 = null;
		public static Compound m370 = null;
		public static Compound z1363 = null;
		public static Compound m344 = null;
		public static Compound z1335 = null;
		public static Compound z1329 = null;
		public static Compound z1319 = null;
		public static Compound z1311 = null;
		public static Compound z1307 = null;
		public static Compound z1303 = null;
		public static Compound z1291 = null;
		public static Compound m282 = null;
		public static Compound z1277 = null;
		public static Compound m254 = null;
		public static Compound z1245 = null;
		public static Compound z1219 = null;
		public static Compound z1215 = null;
		public static Compound m212 = null;
		public static Compound m192 = null;
		public static Compound m180 = null;
		public static Compound z1175 = null;
		public static Compound z1153 = null;
		public static Compound z1137 = null;
		public static Compound z1135 = null;
		public static Compound z1111 = null;
		public static Compound m106 = null;
		public static Compound z187 = null;
		public static Compound m72 = null;
		public static Compound z167 = null;
		public static Compound m62 = null;
		public static Compound z157 = null;
		public static Compound m50 = null;
		public static Compound z147 = null;
		/// <summary>
		/// Last of the null Compound slots. Every field declared after this point is created
		/// eagerly from a literal. Unlike the slots above, those fields are non-null as soon as the
		/// class is initialized, and stay so unless code reassigns them.
		/// </summary>
		public static Compound z143 = null;
		/// <summary>
		/// Each StringAtom from here down wraps exactly the literal it is given. Declaration order
		/// has no effect on the values, because no initializer refers to another field. Moving a
		/// line, or inserting one between neighbours, changes nothing a reader of a field sees.
		/// </summary>
		public static StringAtom z15159 = new StringAtom("Size");
		public static StringAtom z14973 = new StringAtom("AllowRowSelect");
		public static StringAtom m4968 = new StringAtom("AllowFocus");
		/// <summary>
		/// The namespace-qualified grid type name, the short "Split", and "_PRIDALIN_TrueDBGrid.Split"
		/// are three distinct atoms. Exact comparison never treats them as the same name.
		/// </summary>
		public static StringAtom m4944 = new StringAtom("C1.Win.C1TrueDBGrid.Split");
		/// <summary>
		/// Collate and Copies are plain one-word atoms. Nothing derives them from the print-related
		/// atoms that follow, so editing one leaves the others unchanged.
		/// </summary>
		public static StringAtom z14899 = new StringAtom("Collate");
		public static StringAtom z14885 = new StringAtom("Copies");
		/// <summary>
		/// PageFooter, PageFooterStyle, PageFooterHeight and OwnerDrawPageFooter are four unrelated
		/// strings even though they share text. Changing the base word in one literal does not
		/// touch the longer names, and the PageHeader group below behaves the same way.
		/// </summary>
		public static StringAtom m4876 = new StringAtom("PageFooter");
		public static StringAtom m4866 = new StringAtom("PageFooterStyle");
		public static StringAtom z14857 = new StringAtom("PageFooterHeight");
		public static StringAtom m4852 = new StringAtom("OwnerDrawPageFooter");
		public static StringAtom z14847 = new StringAtom("PageHeader");
		public static StringAtom m4836 = new StringAtom("PageHeaderStyle");
		public static StringAtom z14827 = new StringAtom("PageHeaderHeight");
		public static StringAtom m4822 = new StringAtom("OwnerDrawPageHeader");
		/// <summary>
		/// PrintPreview and the four Repeat atoms are independent literals. The shared Repeat
		/// prefix is only text, and nothing in this class groups them.
		/// </summary>
		public static StringAtom z14817 = new StringAtom("PrintPreview");
		public static StringAtom m4794 = new StringAtom("RepeatColumnFooters");
		public static StringAtom z14789 = new StringAtom("RepeatColumnHeaders");
		public static StringAtom m4784 = new StringAtom("RepeatGridHeader");
		public static StringAtom z14779 = new StringAtom("RepeatSplitHeaders");
		/// <summary>
		/// PrinterName and PrinterSettings share a prefix, but under exact comparison neither
		/// matches the other. A prefix test, however, would accept PrinterSettings when looking for
		/// the shorter text.
		/// </summary>
		public static StringAtom z14767 = new StringAtom("PrinterName");
		public static StringAtom z14765 = new StringAtom("PrinterSettings");
		/// <summary>
		/// The four edge names are bare one-word atoms with no Margins prefix. They differ from
		/// dotted atoms such as PageSettings.Landscape below, which keep a whole path in one
		/// string.
		/// </summary>
		public static StringAtom z14751 = new StringAtom("Bottom");
		public static StringAtom z14737 = new StringAtom("Left");
		public static StringAtom z14723 = new StringAtom("Right");
		public static StringAtom z14709 = new StringAtom("Top");
		public static StringAtom z14707 = new StringAtom("Margins");
		/// <summary>
		/// The dot belongs to the literal, and nothing in this class splits it. The atom stays one
		/// value, distinct from the separate PageSettings atom two lines further down.
		/// </summary>
		public static StringAtom m4686 = new StringAtom("PageSettings.Landscape");
		public static StringAtom z14663 = new StringAtom("Height");
		public static StringAtom z14661 = new StringAtom("PreviewFormClassName");
		/// <summary>
		/// The fully qualified PaperSize name and the short PaperSize atom end in the same segment,
		/// yet they are different strings. A lookup keyed on one form does not find the other
		/// unless the caller strips or adds the namespace itself.
		/// </summary>
		public static StringAtom m4658 = new StringAtom("System.Drawing.Printing.PaperSize");
		public static StringAtom m4642 = new StringAtom("PaperSize");
		public static StringAtom m4640 = new StringAtom("PageSettings");
		public static StringAtom z14615 = new StringAtom("C1.Win.C1TrueDBGrid.PrintInfo");
		/// <summary>
		/// The text is all lower case, so under exact comparison it differs from any capitalised
		/// spelling of the same word.
		/// </summary>
		public static StringAtom z14573 = new StringAtom("mapped");
		public static StringAtom m4534 = new StringAtom("Remove");
		/// <summary>
		/// Three dotted segments held as one string. Whoever uses it receives the full path at
		/// once, not three separate names.
		/// </summary>
		public static StringAtom z14527 = new StringAtom("Table.Rows.IndexOf");
		public static StringAtom z14525 = new StringAtom("System.Data.DataRow");
		public static StringAtom m4510 = new StringAtom("CurrentPosition");
		/// <summary>
		/// The shorter Count atom further down is a textual prefix of this text. Only a
		/// whole-string comparison keeps the two apart, and a starts-with test would match CountSSS
		/// when searching for Count.
		/// </summary>
		public static StringAtom m4486 = new StringAtom("CountSSS");
		public static StringAtom z14481 = new StringAtom("SelectedRows");
		public static StringAtom z14425 = new StringAtom("C1.Win.C1TrueDBGrid.SelectedRowCollection");
		/// <summary>
		/// The four alignment member atoms are written out with their full qualified text and come
		/// before the atom for the enum type itself. Each is an independent literal, so editing the
		/// type name text does not update the member texts. The Presentation, CellStyleFlag and
		/// LineStyle groups below follow the same pattern.
		/// </summary>
		public static StringAtom m4386 = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static StringAtom z14381 = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		public static StringAtom m4376 = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.General");
		public static StringAtom z14371 = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static StringAtom z14365 = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
		/// <summary>
		/// Each member literal repeats the whole enum path. If the path ever changes, every member
		/// line and the type line after them must be edited one by one.
		/// </summary>
		public static StringAtom m4360 = new StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.SortedComboBox");
		public static StringAtom z14355 = new StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.Normal");
		public static StringAtom m4350 = new StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.ComboBox");
		public static StringAtom z14345 = new StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox");
		public static StringAtom z14339 = new StringAtom("C1.Win.C1TrueDBGrid.PresentationEnum");
		/// <summary>
		/// Atoms with the leading underscore prefix are different strings from the fully qualified
		/// grid names, and a lookup by one form never finds the other. The prefixed atoms include
		/// this one, DataModeConstants, RowBuffer, Split and TDBGrid. Here "Foreground" has a
		/// lower-case g, whereas the ForeGroundPicturePosition atoms below use a capital G. Exact
		/// comparison treats the two spellings as different.
		/// </summary>
		public static StringAtom m4334 = new StringAtom("_PRIDALIN_TrueDBGrid.ForegroundPicturePositionConstants");
		public static StringAtom z14329 = new StringAtom("_PRIDALIN_TrueDBGrid.DataModeConstants");
		/// <summary>
		/// The dbg-prefixed atoms scattered through the class are plain literals placed beside the
		/// qualified names. No field here links a dbg name to a qualified one.
		/// </summary>
		public static StringAtom m4324 = new StringAtom("dbgINVBOOKMARK");
		/// <summary>
		/// The six flag member atoms precede the CellStyleFlag type atom. Their order here says
		/// nothing about any numeric value the flags may carry, because StringAtom holds only text.
		/// </summary>
		public static StringAtom z14319 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.AllCells");
		public static StringAtom m4314 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.SelectedRow");
		public static StringAtom z14309 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.UpdatedCell");
		public static StringAtom m4304 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.MarqueeRow");
		public static StringAtom z14299 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.CurrentCell");
		public static StringAtom m4294 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag.NormalCell");
		public static StringAtom m4288 = new StringAtom("C1.Win.C1TrueDBGrid.CellStyleFlag");
		public static StringAtom z14283 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Double");
		public static StringAtom m4278 = new StringAtom("dbgCustomColor");
		public static StringAtom z14245 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum");
		/// <summary>
		/// Same text as z1787 further down, just as z14221 on the next line matches z1779. Each
		/// pair is two separate StringAtom objects built by two constructor calls, so
		/// object.ReferenceEquals tells them apart. Reassigning one field leaves its twin holding
		/// the old object.
		/// </summary>
		public static StringAtom m4230 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
		public static StringAtom z14221 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
		/// <summary>
		/// The two wrapping member atoms carry the full path, while z14075 just below holds only
		/// the bare word Wrap. These are three distinct strings, and a caller needing the qualified
		/// form cannot get it from the short one through this class.
		/// </summary>
		public static StringAtom m4118 = new StringAtom("C1.Win.C1TrueDBGrid.TextWrapping.NoWrap");
		public static StringAtom z14077 = new StringAtom("C1.Win.C1TrueDBGrid.TextWrapping.Wrap");
		public static StringAtom z14075 = new StringAtom("Wrap");
		/// <summary>
		/// The vertical alignment members are stored with their full paths in the order Center,
		/// Bottom, Top. VerticalAlignment (z14009) is a separate unqualified atom with no textual
		/// tie to them.
		/// </summary>
		public static StringAtom m4054 = new StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Center");
		public static StringAtom z14051 = new StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Bottom");
		public static StringAtom m4048 = new StringAtom("C1.Win.C1TrueDBGrid.AlignVertEnum.Top");
		public static StringAtom z14009 = new StringAtom("VerticalAlignment");
		public static StringAtom m3996 = new StringAtom("TransparentForegroundPicture");
		public static StringAtom z13991 = new StringAtom("Parent");
		public static StringAtom z13945 = new StringAtom("Locked");
		/// <summary>
		/// Eight picture-position member atoms, each holding a complete qualified path. The
		/// ForeGroundPicturePosition atom (m3860) spells Ground with a capital G, matching these
		/// members.
		/// </summary>
		public static StringAtom m3920 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.TextOnly");
		public static StringAtom z13917 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.PictureOnly");
		public static StringAtom m3914 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.BottomOfText");
		public static StringAtom z13911 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.TopOfText");
		public static StringAtom m3908 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.RightOfText");
		public static StringAtom z13905 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.LeftOfText");
		public static StringAtom m3902 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.Far");
		public static StringAtom z13899 = new StringAtom("C1.Win.C1TrueDBGrid.ForeGroundPicturePositionEnum.Near");
		public static StringAtom m3860 = new StringAtom("ForeGroundPicturePosition");
		public static StringAtom m3842 = new StringAtom("ForegroundImage");
		public static StringAtom z13795 = new StringAtom("ForeColor");
		public static StringAtom m3746 = new StringAtom("Font");
		/// <summary>
		/// The background draw-mode members are listed Stretch, Tile, Center. The property name
		/// BackgroundPictureDrawMode (z13679) and the single word BackgroundPicture (z13671) are
		/// further independent atoms.
		/// </summary>
		public static StringAtom m3726 = new StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Stretch");
		public static StringAtom z13723 = new StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Tile");
		public static StringAtom m3720 = new StringAtom("C1.Win.C1TrueDBGrid.BackgroundPictureDrawModeEnum.Center");
		public static StringAtom z13679 = new StringAtom("BackgroundPictureDrawMode");
		public static StringAtom z13671 = new StringAtom("BackgroundPicture");
		/// <summary>
		/// FromFile, Image, Drawing and System hold one path segment each, declared in reverse
		/// order. By contrast, atoms such as m4658 keep a dotted namespace in a single string. Both
		/// forms exist side by side, and neither is derived from the other.
		/// </summary>
		public static StringAtom z13667 = new StringAtom("FromFile");
		public static StringAtom z13665 = new StringAtom("Image");
		public static StringAtom z13663 = new StringAtom("Drawing");
		public static StringAtom z13661 = new StringAtom("System");
		public static StringAtom m3658 = new StringAtom("Picture");
		public static StringAtom m3646 = new StringAtom("BackgroundImage");
		public static StringAtom z13631 = new StringAtom("OLE_COLOR");
		public static StringAtom z13581 = new StringAtom("AlignmentConstants");
		public static StringAtom z13529 = new StringAtom("HorizontalAlignment");
		/// <summary>
		/// Capital-N Name here and lower-case name at z1539 are different strings under exact
		/// comparison. Only a case-insensitive match would treat them as one.
		/// </summary>
		public static StringAtom m3508 = new StringAtom("Name");
		public static StringAtom z13489 = new StringAtom("C1.Win.C1TrueDBGrid.Style");
		public static StringAtom z13433 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum");
		public static StringAtom z13379 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum");
		/// <summary>
		/// The three border-style member atoms and their type atom are interleaved with dbgTrack3D.
		/// That position is only a declaration order and creates no association between the
		/// literals. The unqualified BorderStyle atom (z1179) is yet another separate string.
		/// </summary>
		public static StringAtom z13337 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom z13329 = new StringAtom("dbgTrack3D");
		public static StringAtom m3322 = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom z13317 = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom z13309 = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom z13261 = new StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.NoAddNew");
		public static StringAtom m3256 = new StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewPending");
		public static StringAtom z13251 = new StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum.AddNewCurrent");
		public static StringAtom z13243 = new StringAtom("C1.Win.C1TrueDBGrid.AddNewModeEnum");
		public static StringAtom z13179 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum");
		/// <summary>
		/// Dotted style paths such as Style.BackColor, Style.ForeColor, SelectedStyle.BackColor,
		/// InactiveStyle.ForeColor and HeadingStyle.Font are stored whole. They are not built from
		/// the bare Style, SelectedStyle, InactiveStyle or HeadingStyle atoms, so renaming a style
		/// word means editing every dotted literal that contains it.
		/// </summary>
		public static StringAtom m2948 = new StringAtom("Style.BackColor");
		public static StringAtom z12891 = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBDropdown");
		public static StringAtom m2844 = new StringAtom("ColumnIndex");
		public static StringAtom z12839 = new StringAtom("ColumnCount");
		public static StringAtom m2828 = new StringAtom("_PRIDALIN_TrueDBGrid.RowBuffer");
		/// <summary>
		/// An all-capital literal. Exact comparison distinguishes it from any mixed-case spelling.
		/// </summary>
		public static StringAtom z12827 = new StringAtom("CLASSNOTSUPPORTED");
		public static StringAtom m2784 = new StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
		/// <summary>
		/// The trailing vt and CLSID letters are part of the literals. Valuevt, DisplayValuevt and
		/// DisplayValueCLSID therefore never equal Value or DisplayValue under exact comparison.
		/// </summary>
		public static StringAtom z12745 = new StringAtom("Valuevt");
		public static StringAtom z12735 = new StringAtom("Value");
		public static StringAtom m2726 = new StringAtom("DisplayValuevt");
		public static StringAtom z12721 = new StringAtom("DisplayValueCLSID");
		public static StringAtom z12705 = new StringAtom("DisplayValue");
		public static StringAtom m2686 = new StringAtom("_DefaultItem");
		public static StringAtom z12675 = new StringAtom("C1.Win.C1TrueDBGrid.ValueItem");
		public static StringAtom m2636 = new StringAtom("Validate");
		public static StringAtom z12631 = new StringAtom("Translate");
		public static StringAtom z12625 = new StringAtom("Clear");
		/// <summary>
		/// Values.Add is a single two-segment string, distinct from the bare Add atom (z12243). The
		/// two cannot stand in for each other.
		/// </summary>
		public static StringAtom m2620 = new StringAtom("Values.Add");
		public static StringAtom z12611 = new StringAtom("PresentationConstants");
		public static StringAtom z12605 = new StringAtom("Presentation");
		public static StringAtom m2580 = new StringAtom("C1.Win.C1TrueDBGrid.ValueItems");
		public static StringAtom m2526 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum");
		public static StringAtom m2452 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum");
		public static StringAtom z12413 = new StringAtom("RemoveAt");
		public static StringAtom m2340 = new StringAtom("Count");
		public static StringAtom m2330 = new StringAtom("DisplayColumns");
		/// <summary>
		/// A whole sentence held as one atom. Its spaces belong to the text, so it is a single
		/// string value, not a list of words.
		/// </summary>
		public static StringAtom m2326 = new StringAtom("Getting a DataColumn not from a split");
		public static StringAtom m2322 = new StringAtom("Insert");
		public static StringAtom m2316 = new StringAtom("tempColumn");
		public static StringAtom m2246 = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		public static StringAtom z12243 = new StringAtom("Add");
		public static StringAtom m2204 = new StringAtom("Item");
		/// <summary>
		/// All-capital literal, like TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC near the end of
		/// the class. Each is an independent atom with no link to the others beyond sharing the
		/// class.
		/// </summary>
		public static StringAtom z12203 = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom z12197 = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		/// <summary>
		/// Holds the digit zero as text inside a StringAtom. It is a different kind of atom from
		/// the IntegerAtom z1147, which holds the number 0. Code that compares across the two atom
		/// types should not expect them to match.
		/// </summary>
		public static StringAtom m1788 = new StringAtom("0");
		public static StringAtom z11783 = new StringAtom("GetHicon");
		public static StringAtom z11781 = new StringAtom("System.Drawing.Bitmap");
		public static StringAtom m1778 = new StringAtom("System.Windows.Forms.Cursor");
		public static StringAtom m1754 = new StringAtom("Control");
		/// <summary>
		/// Two lower-case letters kept as one atom. Exact comparison separates it from an
		/// upper-case spelling.
		/// </summary>
		public static StringAtom m1752 = new StringAtom("vb");
		public static StringAtom z11743 = new StringAtom("MouseIcon");
		public static StringAtom m1738 = new StringAtom("Cursor");
		public static StringAtom z11737 = new StringAtom("GetImageFromCursor");
		public static StringAtom m1736 = new StringAtom("ImagesHelper");
		public static StringAtom z11551 = new StringAtom("Scroll");
		public static StringAtom m1546 = new StringAtom("RefreshRow");
		public static StringAtom m1526 = new StringAtom("RefreshCol");
		public static StringAtom m1506 = new StringAtom("RefetchRow");
		public static StringAtom m1486 = new StringAtom("MoveRelative");
		public static StringAtom z11461 = new StringAtom("CellContaining");
		public static StringAtom z11443 = new StringAtom("SplitContaining");
		public static StringAtom m1438 = new StringAtom("HoldFields");
		public static StringAtom z11433 = new StringAtom("ClearRegexCellStyle");
		public static StringAtom m1428 = new StringAtom("ClearCellStyle");
		public static StringAtom z11423 = new StringAtom("AddRegexCellStyle");
		public static StringAtom m1418 = new StringAtom("AddCellStyle");
		public static StringAtom z11413 = new StringAtom("PointAt");
		public static StringAtom z11395 = new StringAtom("WrapCellPointer");
		public static StringAtom m1390 = new StringAtom("PrintInfos");
		public static StringAtom z11385 = new StringAtom("OLEDropMode");
		public static StringAtom m1380 = new StringAtom("OLEDragMode");
		public static StringAtom z11375 = new StringAtom("Layouts");
		public static StringAtom m1370 = new StringAtom("ExposeCellMode");
		public static StringAtom z11365 = new StringAtom("AnimateWindowDirection");
		public static StringAtom m1360 = new StringAtom("AnimateWindowClose");
		public static StringAtom z11355 = new StringAtom("AnimateWindow");
		public static StringAtom z11345 = new StringAtom("Width");
		public static StringAtom z11327 = new StringAtom("VisibleCols");
		public static StringAtom z11309 = new StringAtom("VisibleRows");
		public static StringAtom m1300 = new StringAtom("Visible");
		public static StringAtom z11295 = new StringAtom("UpdateData");
		public static StringAtom m1290 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.GridNavigation");
		public static StringAtom z11287 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ColumnNavigation");
		public static StringAtom m1284 = new StringAtom("C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation");
		public static StringAtom m1274 = new StringAtom("TabAction");
		public static StringAtom z11265 = new StringAtom("Styles");
		public static StringAtom z11257 = new StringAtom("SplitsCount");
		public static StringAtom m1252 = new StringAtom("Split");
		public static StringAtom m1244 = new StringAtom("Focus");
		public static StringAtom z11239 = new StringAtom("SelectedText");
		public static StringAtom m1234 = new StringAtom("SelectionStart");
		public static StringAtom m1224 = new StringAtom("SelectedStyle.ForeColor");
		public static StringAtom m1210 = new StringAtom("SelectedStyle.BackColor");
		public static StringAtom z11201 = new StringAtom("SelectionLength");
		public static StringAtom m1196 = new StringAtom("SelectedStyle");
		public static StringAtom z11189 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Automatic");
		public static StringAtom m1176 = new StringAtom("dbgAutomatic");
		/// <summary>
		/// The dbg scroll names and the qualified scroll-bar member atoms alternate in this run,
		/// but alternation is just declaration order. Scrollbars (m1102) and ScrollBars (z11099)
		/// differ only in the case of one letter. An ordinal comparison keeps them apart, while a
		/// case-insensitive one merges them.
		/// </summary>
		public static StringAtom z11163 = new StringAtom("dbgBoth");
		public static StringAtom m1150 = new StringAtom("dbgVertical");
		public static StringAtom m1148 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.Always");
		public static StringAtom z11135 = new StringAtom("dbgHorizontal");
		public static StringAtom z11133 = new StringAtom("VScrollBar");
		public static StringAtom z11131 = new StringAtom("C1.Win.C1TrueDBGrid.ScrollBarStyleEnum.None");
		public static StringAtom z11129 = new StringAtom("Style");
		public static StringAtom z11127 = new StringAtom("HScrollBar");
		public static StringAtom m1112 = new StringAtom("dbgNone");
		public static StringAtom m1102 = new StringAtom("Scrollbars");
		public static StringAtom z11099 = new StringAtom("ScrollBars");
		public static StringAtom m1090 = new StringAtom("RowTop");
		/// <summary>
		/// The tilde is an ordinary character in the literal. The whole text, tilde included, stays
		/// one atom.
		/// </summary>
		public static StringAtom z11085 = new StringAtom("VB~TwipsToPixelsX");
		public static StringAtom z11075 = new StringAtom("RowHeight");
		/// <summary>
		/// The colour and line-style literals from here to dbgNoDividers are interleaved with dbg
		/// names. Nothing in this class links a colour atom to a dbg atom beside it, and the only
		/// effect of their order is the order in which they are created.
		/// </summary>
		public static StringAtom z11065 = new StringAtom("System.Drawing.Color.LightGray");
		public static StringAtom z11053 = new StringAtom("dbgLightGrayLine");
		public static StringAtom z11051 = new StringAtom("System.Drawing.SystemColors.WindowText");
		public static StringAtom z11039 = new StringAtom("dbgUseForeColor");
		public static StringAtom z11037 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Inset");
		public static StringAtom z11025 = new StringAtom("dbgInset");
		public static StringAtom z11023 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Raised");
		public static StringAtom z11011 = new StringAtom("dbgRaised");
		public static StringAtom z11009 = new StringAtom("System.Drawing.Color.DarkGray");
		public static StringAtom z1997 = new StringAtom("dbgDarkGrayLine");
		public static StringAtom z1995 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.Single");
		public static StringAtom z1993 = new StringAtom("System.Drawing.Color.Black");
		public static StringAtom z1981 = new StringAtom("dbgBlackLine");
		public static StringAtom z1979 = new StringAtom("C1.Win.C1TrueDBGrid.LineStyleEnum.None");
		public static StringAtom m966 = new StringAtom("dbgNoDividers");
		/// <summary>
		/// RowDivider.Style and RowDivider.Color each hold a full dotted path. They share no object
		/// with the bare Style atom (z11129) or with any colour atom.
		/// </summary>
		public static StringAtom z1957 = new StringAtom("RowDivider.Style");
		public static StringAtom z1943 = new StringAtom("RowDivider.Color");
		public static StringAtom m934 = new StringAtom("RowContaining");
		public static StringAtom m928 = new StringAtom("RowBookmark");
		public static StringAtom z1909 = new StringAtom("Row");
		public static StringAtom m904 = new StringAtom("Refresh");
		public static StringAtom m900 = new StringAtom("RecordSelectors");
		public static StringAtom z1895 = new StringAtom("Rebind");
		public static StringAtom m876 = new StringAtom("PrintInfosCount");
		public static StringAtom m870 = new StringAtom("_PRIDALIN_TrueDBGrid");
		public static StringAtom z1869 = new StringAtom("PrintInfo");
		public static StringAtom m864 = new StringAtom("PostMsg");
		public static StringAtom z1859 = new StringAtom("OddRowStyle");
		public static StringAtom m854 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Extended");
		public static StringAtom z1851 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple");
		public static StringAtom m848 = new StringAtom("C1.Win.C1TrueDBGrid.MultiSelectEnum.None");
		public static StringAtom m838 = new StringAtom("MultiSelect");
		public static StringAtom z1829 = new StringAtom("MultipleLines");
		public static StringAtom m824 = new StringAtom("MovePrevious");
		public static StringAtom z1819 = new StringAtom("MoveNext");
		public static StringAtom m814 = new StringAtom("MoveLast");
		public static StringAtom z1809 = new StringAtom("MoveFirst");
		public static StringAtom m804 = new StringAtom("MaxRows");
		public static StringAtom z1799 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedRowBorder");
		/// <summary>
		/// The integer atoms holding 7 down to 3 are interleaved with the marquee-style strings.
		/// Declaration order does not tie a field to its neighbour, so a pairing exists only where
		/// some code reads the two fields together.
		/// </summary>
		public static IntegerAtom z1797 = new IntegerAtom(7);
		public static StringAtom z1795 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.FloatingEditor");
		public static IntegerAtom z1793 = new IntegerAtom(6);
		public static StringAtom z1791 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.NoMarquee");
		public static IntegerAtom z1789 = new IntegerAtom(5);
		/// <summary>
		/// Same text as m4230 above, and z1779 below matches z14221. Each is still its own
		/// StringAtom instance.
		/// </summary>
		public static StringAtom z1787 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRowRaiseCell");
		public static IntegerAtom z1785 = new IntegerAtom(4);
		public static StringAtom z1783 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightRow");
		public static IntegerAtom z1781 = new IntegerAtom(3);
		public static StringAtom z1779 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.HighlightCell");
		public static StringAtom m776 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.SolidCellBorder");
		public static StringAtom z1773 = new StringAtom("C1.Win.C1TrueDBGrid.MarqueeEnum.DottedCellBorder");
		public static StringAtom z1763 = new StringAtom("MarqueeStyle");
		public static StringAtom m754 = new StringAtom("IsSelected");
		public static StringAtom m744 = new StringAtom("InactiveStyle.ForeColor");
		public static StringAtom m730 = new StringAtom("InactiveStyle.BackColor");
		public static StringAtom z1721 = new StringAtom("LeftCol");
		public static StringAtom m716 = new StringAtom("InactiveStyle");
		public static StringAtom z1699 = new StringAtom("hWndEditor");
		public static StringAtom m694 = new StringAtom("HighLightRowStyle");
		/// <summary>
		/// Holds 17. Every other integer atom in the class falls in the range -1 to 7, so this is
		/// the single value outside that run.
		/// </summary>
		public static IntegerAtom m690 = new IntegerAtom(17);
		public static StringAtom z1687 = new StringAtom("_PRIDALIN_TrueDBGrid.Split");
		public static StringAtom z1681 = new StringAtom("ColumnHeaders");
		public static StringAtom m674 = new StringAtom("currentSplit");
		public static StringAtom z1671 = new StringAtom("headline");
		public static StringAtom z1661 = new StringAtom("ColumnCaptionHeight");
		public static StringAtom z1659 = new StringAtom("Splits");
		public static StringAtom m650 = new StringAtom("HeadingStyle");
		public static StringAtom m640 = new StringAtom("HeadingStyle.ForeColor");
		public static StringAtom m610 = new StringAtom("HeadingStyle.Font");
		public static StringAtom m596 = new StringAtom("HeadingStyle.BackColor");
		public static StringAtom m582 = new StringAtom("Style.ForeColor");
		public static StringAtom z1573 = new StringAtom("FooterStyle");
		public static StringAtom m568 = new StringAtom("FootLines");
		public static StringAtom z1547 = new StringAtom("IFontDisp");
		public static StringAtom z1545 = new StringAtom("stdole");
		public static StringAtom z1539 = new StringAtom("name");
		public static StringAtom m536 = new StringAtom("Change");
		public static StringAtom m530 = new StringAtom("FontHelper");
		public static StringAtom z1519 = new StringAtom("FooterStyle.Font");
		public static StringAtom z1495 = new StringAtom("FetchRowStyles");
		public static StringAtom m480 = new StringAtom("FirstRow");
		public static StringAtom m472 = new StringAtom("ExtendRightColumn");
		public static StringAtom z1467 = new StringAtom("EvenRowStyle");
		public static StringAtom m462 = new StringAtom("EOF");
		public static StringAtom z1457 = new StringAtom("Enabled");
		public static StringAtom m440 = new StringAtom("EditorStyle");
		public static StringAtom m432 = new StringAtom("DirectionAfterEnter");
		public static StringAtom z1427 = new StringAtom("DestinationRow");
		public static StringAtom m422 = new StringAtom("Delete");
		public static StringAtom z1403 = new StringAtom("DataMode");
		public static StringAtom z1399 = new StringAtom("_PRIDALIN_TrueDBGrid.TDBGrid");
		public static StringAtom z1393 = new StringAtom("DataChanged");
		public static StringAtom m388 = new StringAtom("DataBindings");
		public static StringAtom m378 = new StringAtom("EditActive");
		public static StringAtom z1369 = new StringAtom("ColumnsCount");
		public static StringAtom m362 = new StringAtom("Columns");
		public static StringAtom z1343 = new StringAtom("ColContaining");
		public static StringAtom z1339 = new StringAtom("Col");
		public static StringAtom m334 = new StringAtom("ClearFields");
		public static StringAtom m328 = new StringAtom("ClearSelCols");
		public static StringAtom z1323 = new StringAtom("CellTipsWidth");
		public static StringAtom m318 = new StringAtom("CellTipsDelay");
		/// <summary>
		/// The hyphen and exclamation mark are part of the literal. The atom's text is exactly that
		/// string, punctuation included.
		/// </summary>
		public static StringAtom m314 = new StringAtom("match-case!");
		public static StringAtom m310 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Floating");
		/// <summary>
		/// The integer atoms 2 and 1 sit between the three cell-tip member strings. As with the
		/// marquee run, nothing links them to those strings except their position in the source.
		/// </summary>
		public static IntegerAtom m308 = new IntegerAtom(2);
		public static StringAtom m306 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.Anchored");
		public static IntegerAtom m304 = new IntegerAtom(1);
		public static StringAtom m302 = new StringAtom("C1.Win.C1TrueDBGrid.CellTipEnum.NoCellTips");
		public static StringAtom m290 = new StringAtom("CellTips");
		public static StringAtom z1281 = new StringAtom("Caption");
		public static StringAtom m276 = new StringAtom("CaptionStyle");
		/// <summary>
		/// The only negative value among the integer atoms. It is passed to the IntegerAtom
		/// constructor as a plain int literal.
		/// </summary>
		public static IntegerAtom m272 = new IntegerAtom(-1);
		public static StringAtom z1253 = new StringAtom("Bookmark");
		public static StringAtom m244 = new StringAtom("BOF");
		public static StringAtom m240 = new StringAtom("BackColor");
		public static StringAtom z1233 = new StringAtom("XArrayDB");
		public static StringAtom m218 = new StringAtom("XArrayCustom");
		public static StringAtom m214 = new StringAtom("DataSource");
		public static StringAtom z1209 = new StringAtom("Array");
		public static StringAtom z1191 = new StringAtom("RowCount");
		public static StringAtom z1179 = new StringAtom("BorderStyle");
		public static StringAtom m174 = new StringAtom("AlternatingRows");
		public static StringAtom m170 = new StringAtom("AllowUpdate");
		public static StringAtom m152 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.None");
		/// <summary>
		/// Holds the number 0, unlike the text atom m1788, which holds the character 0.
		/// </summary>
		public static IntegerAtom z1147 = new IntegerAtom(0);
		public static StringAtom m136 = new StringAtom("C1.Win.C1TrueDBGrid.RowSizingEnum.AllRows");
		public static StringAtom m134 = new StringAtom("AllowRowSizing");
		public static StringAtom m124 = new StringAtom("AllowDelete");
		public static StringAtom m120 = new StringAtom("AllowColSelect");
		public static StringAtom z1115 = new StringAtom("AllowColMove");
		public static StringAtom m110 = new StringAtom("AllowArrows");
		public static StringAtom z1105 = new StringAtom("AllowAddNew");
		public static StringAtom m86 = new StringAtom("AddNewMode");
		/// <summary>
		/// The leading underscore keeps these names apart from their unprefixed forms. For example,
		/// _RowHeight here and RowHeight (z11075) never match under exact comparison.
		/// </summary>
		public static StringAtom z171 = new StringAtom("_WasPersistedAsPixels");
		public static StringAtom m66 = new StringAtom("_RowHeight");
		public static StringAtom z161 = new StringAtom("_PropDict");
		public static StringAtom m56 = new StringAtom("_LayoutType");
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m42 = new StringAtom("C1.Win.C1TrueDBGrid.C1TrueDBGrid");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
