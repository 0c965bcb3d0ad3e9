/*
 * Holds a fixed set of shared s-expression atoms (string, character and integer values) and two
 * compound slots, all public static fields, so callers can reuse one instance per value instead of
 * building new ones. The static fields are created in declaration order the first time the class
 * is used. The two compound slots are not built here and start as null. The class has no instance
 * state, so an object of it adds nothing beyond what the type's statics already give.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Sexpressions {
/// <summary>
/// .NET serialization covers instance fields only; every field here is static, so a serialized
/// instance carries none of these atoms.
/// </summary>
[System.Serializable]
public class SexpressionAtoms {
	/// <summary>
	/// The empty constructor does no work; the atoms are reached through the type name, not through
	/// an instance.
	/// </summary>
	public SexpressionAtoms() { }
		/// <summary>
		/// None of these fields is readonly, so assigning a new atom to one replaces it for every
		/// caller that reads the field afterwards.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DollarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("$");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("OLE_COLOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnresolvedAliasModuleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("~unresolved-alias-module");
		/// <summary>
		/// Single letters are kept as CharacterAtom, separate from the StringAtom entries, so code
		/// that needs the character form has to use these rather than a one-letter StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterSAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom ('s');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterTAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom ('t');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterEAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom ('e');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterLAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom ('l');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom TildeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom ('~');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("set");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("let");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnumAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("enum");
		/// <summary>
		/// Space and tab are separate character atoms, so code that treats both as whitespace has
		/// to check each one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SpaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom (' ');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom TabAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom ('\t');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DashAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom ('-');
		/// <summary>
		/// "." exists twice, as this CharacterAtom and as the StringAtom DotAtom below, so the
		/// caller must pick the field whose atom type matches what it compares against.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom ('.');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("get");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AmpersandVoidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("&void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (".");
		/// <summary>
		/// Integer atoms take long values, hence the L suffix on -1, 0 and 1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (-1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (0L);
		/// <summary>
		/// The parentheses are one-character StringAtom values, not CharacterAtom, unlike the
		/// letters and whitespace above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom (")");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenParenAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("(");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom (1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ("");
		/// <summary>
		/// Both compound slots start as null, so reading one before any assignment yields null, and
		/// calling a member on it throws NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FirstCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondCompound = null;	}
}
