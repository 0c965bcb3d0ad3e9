/*
 * Holds one shared set of prebuilt string and character atoms from the Kablok s-expression
 * runtime, along with two compound slots that start as null. The atoms fall into groups:
 * error-message texts, type-name keywords, bracket and space characters, and member modifiers.
 * Every member is a public static field that is not readonly, so there is a single copy per
 * application domain. Reassigning a field changes what every later reader sees. The static
 * initializers run in the order they are written, before the class is first used.
 */
using System;
using System.IO;
using Microsoft.CSharp;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
	/// <summary>
	/// The class declares only static fields, and serialization handles instance state, so marking
	/// it serializable carries none of these atoms or the two compound slots with a serialized
	/// object.
	/// </summary>
	[Serializable()]
	public class SyntaxAtoms
	{
		
		/// <summary>
		/// This text differs from the one in WrongMapFileAtom only by its "Property:" segment, so
		/// the two stay distinct when compared as text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyWrongMapFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CustomMaps Property: Wrong Map File");
		/// <summary>
		/// This is the shortest of the "CustomMaps: Wrong Map" texts; the Result and File variants
		/// below extend it with one more word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WrongMapAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CustomMaps: Wrong Map");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("des");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SessionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Session");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PvExtensionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".pv");
		/// <summary>
		/// The C# literal "\\" is an escape that yields a single backslash character, so the atom
		/// holds a string of length one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackslashAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\\");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteDeclAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<delete-decl>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WrongMapResultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CustomMaps: Wrong Map Result");
		/// <summary>
		/// The text is lower case and includes the trailing exclamation mark, so a match by exact
		/// text needs the mark as well.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WrongMapFileAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CustomMaps: Wrong Map File");
		/// <summary>
		/// MEMBER and TYPE are spelled in upper case, unlike the lower-case type and modifier names
		/// further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MEMBER");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InvalidCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CustomMaps: invalid case");
		/// <summary>
		/// The text ends in a colon with no trailing space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnexpectedAmpersandTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected type during custom maps application (get-as-ampersand-types):");
		
		/// <summary>
		/// Each type-name atom holds a lower-case keyword. The list mixes VB names such as "date"
		/// and "single" with C# ones such as "int" and "void", one atom per name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoolTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bool");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DecimalTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoubleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SingleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LongTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("short");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ByteTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VoidTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("void");
		
		/// <summary>
		/// These three are CharacterAtom instances built from a single char, not StringAtom
		/// instances, so they are a different atom type from the one-character strings elsewhere in
		/// this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseBracketAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(']');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenBracketAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('[');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SpaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(' ');
		
		// Modifier strings
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PublicModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("public");
		/// <summary>
		/// The modifier set mixes VB keywords (overloads, overridable, shadows, overrides, friend,
		/// shared) with C# and Java-style ones (internal, static, final, native, readonly). Each
		/// word appears exactly once, in lower case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrivateModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("private");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProtectedModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("protected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverloadsModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("overloads");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverridableModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("overridable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShadowsModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("shadows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverridesModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("overrides");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NativeModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("native");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GlobalModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("global");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FriendModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("friend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InternalModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("internal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("shared");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FinalModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("final");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadonlyModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("readonly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StaticModifierAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("static");
		/// <summary>
		/// Unlike UnexpectedAmpersandTypeAtom, this message ends with a colon followed by a space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnexpectedAstStructureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected structure in ast-rescue->string: ");
		/// <summary>
		/// DotAtom and DotStringAtom hold the same period but are of different atom types. One
		/// can't stand in for the other wherever the atom type matters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		/// <summary>
		/// The atom is built from a zero-length literal, so its text has length zero.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankTextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// Both compound fields start as null, and nothing in this class assigns them. A reader
		/// must handle null until some other code stores a Compound here, and any value stored is
		/// shared by all users of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompoundFirst = null;
		/// <summary>
		/// This slot follows the same rules as PendingCompoundFirst: public, static, not readonly,
		/// and null until assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompoundSecond = null;
	}
	
}
