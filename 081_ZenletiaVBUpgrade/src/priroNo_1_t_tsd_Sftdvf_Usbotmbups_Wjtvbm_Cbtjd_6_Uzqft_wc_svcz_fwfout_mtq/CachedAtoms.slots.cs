// Slots the rules read from CachedAtoms that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq
{
	partial class CachedAtoms
	{
		/// <summary>
		/// Members are sorted by name in ordinal order, capitals before lower case, and no
		/// initializer reads another field, so their order changes no value. This is a StringAtom
		/// whose text is "EventArgsLengthLimit". It carries no count.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsLengthLimit = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventArgsLengthLimit");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstArgTypeMarker = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstArgTypeMarker");
		/// <summary>
		/// The text is "FirstType", without the Name suffix. SecondTypeName gives "SecondType" and
		/// ReplacementTypeName gives "ReplacementType" in the same way, so these texts do not equal
		/// their field names.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstType");
		/// <summary>
		/// FirstTypeNameArgs and SecondTypeNameArgs hold null until something assigns them. A
		/// reader must test for null before use and build on first use. The fields are static, so a
		/// stored compound is shared by every later reader in the process.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FirstTypeNameArgs = null;
		/// <summary>
		/// KeywordChar numbers are not zero-padded, so ordinal order runs KeywordChar1, then
		/// KeywordChar10 to KeywordChar15, then KeywordChar2 to KeywordChar9. All fifteen from 1 to
		/// 15 are present. Each holds its full name as text: KeywordChar1 holds "KeywordChar1", not
		/// a single character.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar1 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar10 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar10");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar11 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar11");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar12 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar12");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar13 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar13");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar14 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar14");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar15 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar15");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar2 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar3 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar3");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar4 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar4");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar5 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar5");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar6 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar6");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar7 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar7");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar8 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar8");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordChar9 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordChar9");
		/// <summary>
		/// LiteralChar numbers are padded to two digits, 01 to 15, so name order and numeric order
		/// agree here. A sixteenth would be LiteralChar16, after LiteralChar15. Like the
		/// KeywordChar atoms, each holds its own name as text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar01 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar01");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar02 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar02");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar03 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar03");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar04 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar04");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar05 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar05");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar06 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar06");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar07 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar07");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar08 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar08");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar09 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar09");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar10 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar10");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar11 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar11");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar12 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar12");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar13 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar13");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar14 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar14");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LiteralChar15 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LiteralChar15");
		/// <summary>
		/// The text is the word "NoMatchMessage" itself, not a message sentence.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMatchMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoMatchMessage");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReplacementTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplacementType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondArgTypeMarker = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondArgTypeMarker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondTypeNameArgs = null;
		/// <summary>
		/// TypeNameChar1 to TypeNameChar10 are unpadded like the KeywordChar atoms, so
		/// TypeNameChar10 sorts right after TypeNameChar1. None of 1 to 10 is missing, and each
		/// holds its own name as text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameChar1 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeNameChar1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameChar10 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeNameChar10");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameChar2 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeNameChar2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameChar3 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeNameChar3");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameChar4 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeNameChar4");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameChar5 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeNameChar5");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameChar6 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeNameChar6");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameChar7 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeNameChar7");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameChar8 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeNameChar8");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeNameChar9 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeNameChar9");
		/// <summary>
		/// Each m atom holds exactly its field name as text. A rename must change the field and the
		/// text together, or the field name and the text a rule reads drift apart.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116060 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116060");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116062 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116062");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116064 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116064");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116066 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116066");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116068 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116068");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116138 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116138");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116216 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116216");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116238 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116238");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116264 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116264");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116266 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116266");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116300 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116300");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116520 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116520");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116636 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116636");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116638 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116638");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116722 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116722");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m116762 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m116762");
		/// <summary>
		/// Each z atom holds exactly its field name as text, except z1116259 below, which is a
		/// Compound.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116059 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116059");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116061 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116061");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116063 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116063");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116065 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116065");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116067 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116067");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116081 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116081");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116227 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116227");
		/// <summary>
		/// This is the one Compound among the z slots. It holds null until assigned and needs a
		/// null test before use.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1116259 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116267 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116267");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116299 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116299");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116519 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116519");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116523 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116523");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116525 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116525");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116637 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116637");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116639 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116639");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116649 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116649");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116659 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116659");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116721 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116721");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116723 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116723");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116741 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116741");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1116763 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1116763");
	}
}
