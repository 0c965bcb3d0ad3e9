/*
 * Holds symbol atoms fetched by name from SymbolTable when the class is first initialized, so
 * other code can compare against or look up these fixed names without calling getSymbol again. The
 * names fall into families by spelling: colon-prefixed keywords, ampersand-prefixed tags for mode,
 * access, lock and sharp flags, question-mark predicates, and asterisk-wrapped globals beside
 * their plain forms. TLiteralProperty reads TLiteral, X, NumberP, StringP and BooleanP from here.
 * The mode, access and lock tags parallel the fragments in StringLiterals.
 */
namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UPqfo_mtq {
	using Zenletia.Kablok.Runtime.parser;
[System.Serializable]

public class Symbols
{
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperator = SymbolTable.getSymbol("callxoperator");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OpenTag = SymbolTable.getSymbol("&open");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Scope = SymbolTable.getSymbol("scope");
	/// <summary>
	/// The four colon-prefixed keywords are the null, integer, long and string cases; the colon is
	/// part of the name string passed to getSymbol.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullKeyword = SymbolTable.getSymbol(":null");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = SymbolTable.getSymbol(":integer");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecType = SymbolTable.getSymbol("rectype");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongKeyword = SymbolTable.getSymbol(":long");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlerType = SymbolTable.getSymbol("handlertype");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = SymbolTable.getSymbol(":string");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Joint = SymbolTable.getSymbol("joint");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sco = SymbolTable.getSymbol("sco");
	/// <summary>
	/// ToTypeGlobal and ToType, like ToStringGlobal and ToStringSymbol further down, are separate
	/// names: the asterisk-wrapped spelling and the bare spelling each have their own field.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToTypeGlobal = SymbolTable.getSymbol("*totype*");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PathType = SymbolTable.getSymbol("pathtype");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToType = SymbolTable.getSymbol("totype");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToStringGlobal = SymbolTable.getSymbol("*tostring*");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Clone = SymbolTable.getSymbol("clone");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MyType = SymbolTable.getSymbol("mytype");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Me = SymbolTable.getSymbol("me");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Myself = SymbolTable.getSymbol("myself");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fail = SymbolTable.getSymbol("fail");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Self = SymbolTable.getSymbol("self");
	/// <summary>
	/// The question-mark names (had-sharp?, access?, lock?, rec?) sit beside the plain names and
	/// ampersand tags that follow; for example, LockP goes with Lock, VbFileLock and the four lock
	/// tags.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HadSharpP = SymbolTable.getSymbol("had-sharp?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessP = SymbolTable.getSymbol("access?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LockP = SymbolTable.getSymbol("lock?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecP = SymbolTable.getSymbol("rec?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rec = SymbolTable.getSymbol("rec");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handler = SymbolTable.getSymbol("handler");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TLang = SymbolTable.getSymbol("tlang");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Path = SymbolTable.getSymbol("path");
	/// <summary>
	/// Each vb-file name is followed by the plain name of the same facet, in the order lock,
	/// access, mode.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFileLock = SymbolTable.getSymbol("vb-file-lock");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lock = SymbolTable.getSymbol("lock");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFileAccess = SymbolTable.getSymbol("vb-file-access");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Access = SymbolTable.getSymbol("access");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFileMode = SymbolTable.getSymbol("vb-file-mode");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mode = SymbolTable.getSymbol("mode");
	/// <summary>
	/// The ampersand tags come in families: one sharp tag, four lock tags (write, read, read-write,
	/// shared), three access tags (write, read, read-write) and five mode tags.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HadSharpTag = SymbolTable.getSymbol("&had-sharp");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LockWriteTag = SymbolTable.getSymbol("&lock-write");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LockReadTag = SymbolTable.getSymbol("&lock-read");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LockReadWriteTag = SymbolTable.getSymbol("&lock-read-write");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LockSharedTag = SymbolTable.getSymbol("&lock-shared");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessWriteTag = SymbolTable.getSymbol("&access-write");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessReadTag = SymbolTable.getSymbol("&access-read");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessReadWriteTag = SymbolTable.getSymbol("&access-read-write");
	/// <summary>
	/// The mode tags line up with StringLiterals by name: random with RandomText, binary with
	/// BinaryText, and seq-app, seq-out and seq-in with AppendText, OutputText and InputText.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModeRandomTag = SymbolTable.getSymbol("&mode-random");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModeBinaryTag = SymbolTable.getSymbol("&mode-binary");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModeSeqAppTag = SymbolTable.getSymbol("&mode-seq-app");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModeSeqOutTag = SymbolTable.getSymbol("&mode-seq-out");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModeSeqInTag = SymbolTable.getSymbol("&mode-seq-in");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToStringSymbol = SymbolTable.getSymbol("tostring");
	/// <summary>
	/// TLiteral is both the type of TLiteralProperty and the variable name under which its
	/// constructor defines the property in its environment.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TLiteral = SymbolTable.getSymbol("tliteral");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrLang = SymbolTable.getSymbol("trlang");
	/// <summary>
	/// TLiteralProperty looks these three predicate names up in the environment at match time. It
	/// applies them in this order and stops at the first one whose result is not FALSE.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberP = SymbolTable.getSymbol("number?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringP = SymbolTable.getSymbol("string?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanP = SymbolTable.getSymbol("boolean?");
	/// <summary>
	/// X is the variable TLiteralProperty binds to the expression being matched; the predicates
	/// above are applied to its value.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = SymbolTable.getSymbol("x");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = SymbolTable.getSymbol("segment");

}
}
