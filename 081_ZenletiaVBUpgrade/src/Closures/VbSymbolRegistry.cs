/*
 * Looks up a fixed set of symbol atoms and stores each one in a public static field. Each field
 * passes one literal string to Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol and keeps the
 * atom it returns. Other code reaches the atoms through VbSymbolRegistry's fields, so the spelling
 * of each string sits here. The lookups run during the class's static field initialization, once
 * per application domain, in the order the fields are written. Most colon-prefixed strings come in
 * pairs, one plain and one ending in "->". Six strings start with "&", and the rest are bare
 * lowercase words.
 */
namespace Zenletia.VBUpgrade.Closures
{
/// <summary>
/// All fields are static, and static fields are not part of an instance's serialized state, so a
/// serialized instance carries none of these atoms. After deserialization, readers see whatever the
/// receiving domain's own initializers produced.
/// </summary>
[System.Serializable]
public class VbSymbolRegistry
{
	/// <summary>
	/// The constructor is empty and instances hold no state, so the fields are read through the
	/// type. Creating an instance does not repeat any getSymbol lookup.
	/// </summary>
	public VbSymbolRegistry()
	{
	}
	/// <summary>
	/// This is the first initializer, and static initializers run in textual order, so
	/// "r-geometric-structure" is the first string passed to getSymbol. If any getSymbol call here
	/// throws, the runtime raises TypeInitializationException and the type stays unusable for the
	/// domain, so every later field read fails as well.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeometricStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-geometric-structure");
	/// <summary>
	/// Three "rescue-vb-file-..." strings sit together. Their field names drop the hyphens and use
	/// Pascal case, but getSymbol receives the hyphenated lowercase text exactly as written, and
	/// that string is what a lookup depends on.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueVbFileMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-vb-file-mode");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueVbFileAccess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-vb-file-access");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueVbFileLock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-vb-file-lock");
	/// <summary>
	/// "r-expression" and the two "rescue-vb-..." strings after it are plain names with no colon or
	/// arrow form. RExpression keeps the leading single letter from its string as it stands.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueVbStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-vb-statement");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueVbExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-vb-expression");
	/// <summary>
	/// This is the first colon pair: PointGs holds the atom for ":point-gs", and PointGsArrow holds
	/// the atom for the same text plus "-&gt;". Each member of a pair is its own lookup of its own
	/// string. Keeping both halves adjacent when adding entries makes a missing twin easy to spot.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PointGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":point-gs");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PointGsArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":point-gs->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":to-gs");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToGsArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":to-gs->");
	/// <summary>
	/// ":vb+circle" contains a plus sign that the field names VbCircle and VbCircleArrow omit. When
	/// matching a field to a spelling, read the string argument, not the field name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCircle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+circle");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCircleArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+circle->");
	/// <summary>
	/// Point, Radio and Others are bare words with no colon or arrow twin. Bare "point" is a
	/// different string from the ":vb+point" and ":vb6+point" strings below, so each is a separate
	/// lookup.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Point = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("point");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Radio = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("radio");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Others = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("others");
	/// <summary>
	/// The Vb6Point and VbPoint pairs differ only by the "6" inside the string. Swapping one field
	/// for the other hands callers a lookup of a different string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6Point = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6+point");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6PointArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb6+point->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+point");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPointArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+point->");
	/// <summary>
	/// Y is looked up from the single-letter string "y". X, near the end, uses "x".
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	/// <summary>
	/// These six fields use strings starting with "&amp;", and the field names spell the "&amp;" as
	/// Address. Five of them match a colon-prefixed string above with the colon replaced, for
	/// example "&amp;vb+circle" beside ":vb+circle". "&amp;point" instead matches the bare "point".
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressPoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressPointGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point-gs");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressToGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to-gs");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressVbCircle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb+circle");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressVb6Point = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb6+point");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressVbPoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb+point");
	/// <summary>
	/// From here on most entries are ":vb+..." colon pairs. Bare words such as "newpath",
	/// "oldpath", "items", "position" and "buffer" are interleaved among them.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNameArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+name->");
	/// <summary>
	/// NewPath and OldPath look up "newpath" and "oldpath", each one unhyphenated word, even though
	/// the field names are split into two capitalized parts.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewPath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newpath");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldPath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oldpath");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUnlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+unlock");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUnlockArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+unlock->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLockArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbWidth = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+width");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbWidthArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+width->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbInput = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+input");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbInputArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+input->");
	/// <summary>
	/// SemiColonArrow is declared before SemiColon, the reverse of the plain-then-arrow order used
	/// elsewhere. Because initializers run in textual order, ":semi-colon-&gt;" is looked up first.
	/// That matters only if getSymbol's results depend on the order of calls.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SemiColonArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":semi-colon->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SemiColon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":semi-colon");
	/// <summary>
	/// Comma and CommaArrow return to the plain-then-arrow order. Their strings carry no "vb+"
	/// part, like the semicolon pair above.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comma = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":comma");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommaArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":comma->");
	/// <summary>
	/// There are four output pairs: printline, print, writeline and write. The "line" strings are
	/// separate literals, not built from the shorter ones, so changing ":vb+print" leaves
	/// ":vb+printline" untouched.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPrintLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+printline");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPrintLineArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+printline->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPrint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+print");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPrintArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+print->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbWriteLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+writeline");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbWriteLineArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+writeline->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+write");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbWriteArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+write->");
	/// <summary>
	/// Items looks up the bare word "items". It sits between the write pairs and the ":vb+line-inp"
	/// pair and has no colon or arrow form.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Items = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("items");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLineInp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+line-inp");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLineInpArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+line-inp->");
	/// <summary>
	/// CastType holds "cast-type", which is hyphenated even though the field name is not. The same
	/// pattern holds for OutputBuffer, ResTo, ExpressionType, MapSegment and NewRest below.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cast-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbKill = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+kill");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbKillArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+kill->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+put");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPutArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+put->");
	/// <summary>
	/// OutputBuffer looks up "output-buffer". Buffer, declared later, looks up the different string
	/// "buffer", so the two fields are separate lookups.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutputBuffer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("output-buffer");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSeek = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+seek");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSeekArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+seek->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Position = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("position");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGetByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+get-byte");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGetByteArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+get-byte->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+get");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGetArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+get->");
	/// <summary>
	/// RecNumber and RecLength use "recnumber" and "reclength", all lowercase with no separator,
	/// unlike the hyphenated "output-buffer".
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("recnumber");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Buffer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buffer");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbClose = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+close");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCloseArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+close->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reclength");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOpen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+open");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOpenArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+open->");
	/// <summary>
	/// PathName, Mode and FileModifiers are bare strings. "pathname" is one word while
	/// "file-modifiers" is hyphenated, so the field-name casing does not show which form getSymbol
	/// receives.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PathName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pathname");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mode");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileModifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-modifiers");
	/// <summary>
	/// There are four lock pairs, with suffixes "-write", "-read", "-read-write" and "-shared".
	/// These are separate strings from ":vb+lock" above. ":vb+lock-read-write" is its own literal,
	/// not a combination of the read and write strings.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLockWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-write");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLockWriteArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-write->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLockRead = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-read");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLockReadArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-read->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLockReadWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-read-write");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLockReadWriteArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-read-write->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLockShared = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-shared");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLockSharedArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+lock-shared->");
	/// <summary>
	/// There are three access pairs, following the same suffix pattern as the lock group but
	/// without a shared form. Each string spells out the full ":vb+access-" prefix.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAccessWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+access-write");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAccessWriteArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+access-write->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAccessRead = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+access-read");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAccessReadArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+access-read->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAccessReadWrite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+access-read-write");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAccessReadWriteArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+access-read-write->");
	/// <summary>
	/// There are five mode pairs: random, binary, seq-app, seq-out and seq-in. The three "seq-"
	/// strings keep their inner hyphens, while the field names write them as SeqApp, SeqOut and
	/// SeqIn.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModeRandom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-random");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModeRandomArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-random->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModeBinary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-binary");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModeBinaryArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-binary->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModeSeqApp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-seq-app");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModeSeqAppArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-seq-app->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModeSeqOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-seq-out");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModeSeqOutArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-seq-out->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModeSeqIn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-seq-in");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModeSeqInArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+mode-seq-in->");
	/// <summary>
	/// VbFileLen uses ":vb+filelen" as one lowercase word after the plus, where the field name
	/// capitalizes Len.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFileLen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+filelen");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbFileLenArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+filelen->");
	/// <summary>
	/// DoubleType and, later, BooleanType look up ":double" and ":boolean". These are colon strings
	/// with no "-&gt;" twin and no "vb+" part. "Type" appears only in the field names, not in the
	/// strings.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExist = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+exist");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExistArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+exist->");
	/// <summary>
	/// FileName looks up "filename" as one word, in the same way as "pathname" above.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filename");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEof = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+eof");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEofArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+eof->");
	/// <summary>
	/// ResTo looks up "res-to", and LPrint looks up "lprint". The capital P in LPrint is not in its
	/// string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LPrint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
	/// <summary>
	/// ExpressionType, Handle and Segment are bare strings. "expression-type" is hyphenated, while
	/// "handle" and "segment" are single words.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	/// <summary>
	/// CallXOperator looks up "callxoperator", all lowercase with no separators. The capital
	/// letters in the field name do not appear in the string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	/// <summary>
	/// OriginalStructure through NewRest are bare words. "original-structure", "map-segment" and
	/// "new-rest" are hyphenated, while "functor" and "rest" are single words. Rest and NewRest
	/// therefore look up different strings.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
	/// <summary>
	/// X looks up the single-letter string "x", like Y above.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	/// <summary>
	/// Eval, Result and EvalDepthFirst use the strings "eval", "result" and "eval-depth-first".
	/// "eval-depth-first" is a separate literal from "eval", so EvalDepthFirst is its own lookup.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
	/// This is the last initializer, so its lookup runs after all the others. The asterisks at both
	/// ends belong to the string, so getSymbol receives "*deff-identation*" exactly as written,
	/// while the field name leaves them out.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}
}
