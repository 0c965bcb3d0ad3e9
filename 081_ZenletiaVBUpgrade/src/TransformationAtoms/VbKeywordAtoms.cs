/*
 * Keeps one process-wide set of ready-made s-expression atoms: string atoms holding Visual Basic
 * keywords, statement and event names, .NET member paths and short punctuation, a few character
 * and integer atoms, and thirty-one compound slots. Every member is a public static field, so any
 * code gets the same instances through the class name without creating an object. The runtime runs
 * each field initializer once, in the order written, before the class is first used. None of the
 * initializers reads another field, so reordering them changes no value. The fields are not
 * readonly, so assigning a new atom to one changes what every reader in the process sees from then
 * on.
 */
using System;

namespace Zenletia.VBUpgrade.TransformationAtoms {
    /// <summary>
    /// The attribute marks the type as serializable, but it declares no instance fields and static
    /// fields are not part of an object's serialized state, so a serialized instance holds no data.
    /// </summary>
    [Serializable]
    public class VbKeywordAtoms {
      /// <summary>
      /// The constructor sets up no state, because all the atoms are built by the static field
      /// initializers and not per instance.
      /// </summary>
      public VbKeywordAtoms(){
      }
      /// <summary>
      /// The dotted names such as Debug.Assert and Debug.Print are kept as single atoms, separate
      /// from the bare Assert and Print atoms further down, so the qualified and unqualified
      /// spellings are held apart.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DebugAssert = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Debug.Assert");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DebugPrint = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Debug.Print");
      /// <summary>
      /// FilePutObject here and FileGetObject and FileGet further down hold Visual Basic runtime
      /// file-access names as plain text, next to the bare Put, Get and Seek statement atoms.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilePutObject = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FilePutObject");
      /// <summary>
      /// Each StringAtom wraps exactly the text given to its constructor, so CInt is stored with
      /// that casing and no surrounding spaces.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CIntFunction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CInt");
      /// <summary>
      /// Put and Seek are stored as bare statement words with no trailing space, unlike SetPrefix
      /// below, which includes one.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PutStatement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Put");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekStatement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
      /// <summary>
      /// The control class is stored as one dotted string, MSComDlg.CommonDialog, and not split at
      /// the dot into separate atoms.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommonDialogClass = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComDlg.CommonDialog");
      /// <summary>
      /// The picture-related names, IPictureDisp, StdPicture, PictureBox and Image, are stored as
      /// four separate atoms in a row.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IPictureDispName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IPictureDisp");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdPictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StdPicture");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureBox");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
      /// <summary>
      /// Class_Terminate is kept as one atom with its underscore, separate from UnderscoreChar,
      /// which holds the underscore alone as a character atom.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassTerminate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class_Terminate");
      /// <summary>
      /// Unlike most atoms here, this one and RemoveAssignmentsToNothing hold whole multi-word
      /// phrases with spaces, not single tokens.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeDisposeUsingComponentServer = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change Dispose using Component Server");
      /// <summary>
      /// The lowercase statement and sub atoms differ in case from the capitalised Visual Basic
      /// keywords such as Set and Rem around them.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatementKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("statement");
      /// <summary>
      /// The phrase is stored exactly as written, with its mixed capitalisation and spaces.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAssignmentsToNothing = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove Assignments To Nothing At the End");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sub");
      /// <summary>
      /// SetKeyword holds Set with no space, while SetPrefix two lines below holds Set followed by
      /// one space. Both are kept, so the right one must be picked for matching or for building
      /// text.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Set");
      /// <summary>
      /// The assignment atom holds an equals sign with one space on each side, three characters in
      /// all, not the bare symbol.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssignmentOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" = ");
      /// <summary>
      /// The trailing space is part of the stored text, so the atom has four characters.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Set ");
      /// <summary>
      /// Rem and Nop are stored as separate single-word atoms.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rem");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NopKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nop");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RaiseEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RaiseEvent");
      /// <summary>
      /// CharacterAtom wraps one char, unlike StringAtom. The underscore here is a character atom,
      /// not a one-letter string.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArgsKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("args");
      /// <summary>
      /// The six keyboard and mouse names, KeyPress, KeyDown, KeyUp, MouseMove, MouseUp and
      /// MouseDown, are declared as consecutive string atoms.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyPressEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyPress");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyDownEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyDown");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyUpEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyUp");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseMoveEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseMove");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseUpEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseUp");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseDownEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseDown");
      /// <summary>
      /// These five character atoms hold single letters: lowercase t, n, e and v, and then
      /// uppercase E on its own line. The lowercase e and uppercase E are distinct chars, so each
      /// needs its own atom.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom TChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom NChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('n');
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom EChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom VChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('v');
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperEChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('E');
      /// <summary>
      /// The dot is a one-character StringAtom, not a CharacterAtom like the underscore, so the two
      /// punctuation marks are held as different atom kinds.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
      /// <summary>
      /// MidB and Midb are kept as two atoms whose text differs only in the case of the final
      /// letter. Whether they match each other depends on how StringAtom values are compared.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidBKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MidB");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidLowerBKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Midb");
      /// <summary>
      /// MidAssignment is stored as one identifier-like word, separate from the Mid and
      /// StringsHelper atoms two lines below.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidAssignment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MidAssignment");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringsHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringsHelper");
      /// <summary>
      /// Mid is kept apart from MidB and Midb.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mid");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenStatement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Time");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date");
      /// <summary>
      /// The fully qualified System.Array.Clear sits next to Erase, and further down Array.Copy and
      /// System.Array are also separate atoms, so the qualified and shorter forms of the Array
      /// names are each held as their own string.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemArrayClear = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Array.Clear");
      /// <summary>
      /// Erase, Move, Name, Write, UnLock, Lock, Width and Input follow as single-word string
      /// atoms, each holding its word exactly as shown, including the capital L in UnLock.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EraseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Erase");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnLockKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnLock");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lock");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Input");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssertKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Assert");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Print");
      /// <summary>
      /// Line Input is one atom holding two words joined by a space, not two separate atoms.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineInputKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Line Input");
      /// <summary>
      /// The text includes a hyphen and an ending exclamation mark. It is stored verbatim like
      /// every other atom.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseOption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
      /// <summary>
      /// System.ValueType is stored as one dotted string.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemValueType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ValueType");
      /// <summary>
      /// Array.Copy and Array.CreateInstance below keep the short Array prefix, while
      /// SystemArrayName holds System.Array. The prefixes are not interchangeable as text.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayCopy = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array.Copy");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Array");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileGetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGet");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetLengthKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetLength");
      /// <summary>
      /// IntegerAtom is built from a long literal, so 1L here, and -1L and 0L further down, are
      /// stored as 64-bit values.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetElementTypeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetElementType");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
      /// <summary>
      /// Array.CreateInstance, GetElementType, GetType, GetLength and Length are held as plain name
      /// strings. No call or type lookup happens when these atoms are built.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayCreateInstance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array.CreateInstance");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TempArray");
      /// <summary>
      /// NegativeOne is the only negative integer atom in the class.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileGetObject = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGetObject");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Get");
      /// <summary>
      /// Together with IntegerOne and NegativeOne, this gives three integer atoms, for 0, 1 and -1.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerZero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
      /// <summary>
      /// System.Environment.Exit is stored as one dotted string, next to the bare End and Close
      /// keywords.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemEnvironmentExit = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Environment.Exit");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("End");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Point");
      /// <summary>
      /// CommaSymbol holds a lone comma, while CommaSpaceSymbol further down holds a comma followed
      /// by a space. The two are separate atoms, so the spacing chosen decides the text.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommaSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(",");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChDriveKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChDrive");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PathKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChDirKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChDir");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeepKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Beep");
      /// <summary>
      /// AppActivateSpaced holds App and Activate as two words with a space between, while
      /// AppActivateKeyword holds them joined. Both spellings are kept.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppActivateSpaced = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("App Activate");
      /// <summary>
      /// The trailing space makes this a two-character atom.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommaSpaceSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(", ");
      /// <summary>
      /// This is the joined spelling, with no space.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppActivateKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppActivate");
      /// <summary>
      /// This is the one StringAtom whose text has no characters.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
      /// <summary>
      /// The thirty-one Compound slots, CompoundSlot01 to CompoundSlot31, start as null, and
      /// nothing in this class assigns them. Any reader must therefore expect null until some code
      /// stores a compound in the slot.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot01 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot02 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot03 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot04 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot05 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot06 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot07 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot08 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot09 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot21 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot22 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot24 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot25 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot26 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot27 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot28 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot29 = null;
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot30 = null;
      /// <summary>
      /// The last slot follows the same rule as the others: it is public, static, writable and null
      /// at start.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot31 = null;
    }
}
