/*
 * Holds one shared set of prebuilt s-expression atoms and compound slots for the Visual Basic
 * upgrade code. The atoms are fully qualified Microsoft.VisualBasic.FileSystem routine names,
 * short names for open modes, access rights, share and lock settings, a few plain names, and
 * integer atoms for -1 through 3. There are also 39 Compound slots that start out null. Every
 * member is a public static field, so all code reads the same objects through the class name
 * rather than through an instance. Initializers run once, when the class is first touched, and
 * none refers to another, so their order carries no meaning.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq {
    [global::System.Serializable()]
    public partial class VbSymbolTable {
        /// <summary>
        /// Takes no arguments and sets nothing; every value this class offers is static, so no
        /// instance is needed to reach any of them.
        /// </summary>
        public VbSymbolTable() {
        }
        /// <summary>
        /// Circle and Point are plain names, unlike the dotted routine names that follow; each atom
        /// is built once and the same object is handed to every reader.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CircleName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Circle");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Point");
        /// <summary>
        /// From here most atoms carry full dotted paths under Microsoft.VisualBasic.FileSystem, the
        /// module of the Visual Basic runtime library that holds file routines such as Rename, Lock
        /// and Unlock.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RenameFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.Rename");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnlockFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.Unlock");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.Lock");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileWidthFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.FileWidth");
        /// <summary>
        /// InputFunction holds the full path ending in Input, while InputModeName further down
        /// holds the bare text Input; their texts differ, so anything comparing whole text tells
        /// them apart.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.Input");
        /// <summary>
        /// Print and Write each come with a separate Line variant atom; the text of PrintFunction
        /// is a prefix of PrintLineFunction's text, so a prefix check on the Print path would also
        /// accept PrintLine, and the same holds for Write and WriteLine.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintLineFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.PrintLine");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.Print");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.WriteLine");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.Write");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineInputFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.LineInput");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KillFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.Kill");
        /// <summary>
        /// FilePutObject is kept apart from the other put-style routines; only its full path is
        /// stored here.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FilePutObjectFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.FilePutObject");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.Seek");
        /// <summary>
        /// GetByte is the only bare name inside this run of dotted FileSystem paths; it carries no
        /// module prefix.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetByteName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetByte");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileGetFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.FileGet");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileCloseFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.FileClose");
        /// <summary>
        /// Integer atoms are built from long literals; together with ThreeValue, MinusOneValue,
        /// TwoValue and OneValue below they give -1, 0, 1, 2 and 3 as shared atoms.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ThreeValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        /// <summary>
        /// DefaultName is a plain name atom placed among the integer atoms; declaration order only
        /// fixes initialization order, which no field here depends on.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Default");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        /// <summary>
        /// In Visual Basic, FileOpen takes its mode, access and share arguments as values of the
        /// OpenMode, OpenAccess and OpenShare enumerations, whose type and member names make up the
        /// atoms that follow.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FileOpenFunction = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.FileSystem.FileOpen");
        /// <summary>
        /// match-case! keeps its hyphen and trailing exclamation mark exactly as written; it is the
        /// only atom here in that lower-case, hyphenated form.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// LockWrite, LockRead, LockReadWrite and Shared are member names of the OpenShare
        /// enumeration, whose own name comes right after them.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockWriteName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockWrite");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockRead");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadWriteName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockReadWrite");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shared");
        /// <summary>
        /// OpenShare is the enumeration type name, stored apart from its members so that the type
        /// and a member can be handled as separate atoms.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenShareName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenShare");
        /// <summary>
        /// Write, Read and ReadWrite are OpenAccess member names; the text Write also ends
        /// WriteFunction's path, but the two are distinct atoms with different full text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteAccessName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadAccessName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadWriteAccessName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadWrite");
        /// <summary>
        /// OpenAccess is the enumeration type name for the three access atoms just above.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenAccessName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenAccess");
        /// <summary>
        /// Random, Binary, Append, Output and Input are the OpenMode member names; the
        /// enumeration's own name follows them.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RandomModeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Random");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BinaryModeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Binary");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendModeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputModeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Output");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputModeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Input");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenModeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenMode");
        /// <summary>
        /// Length, Exists and EOF are short names kept as their own atoms; EOF is in capitals, so a
        /// case-sensitive comparison has to match it exactly.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExistsName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exists");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EofName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EOF");
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// The Compound slots, numbered 01 to 39, all start as null and are not readonly, so code
        /// can store a compound in any of them, and every reader must allow for null until that
        /// happens.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound01 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound02 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound03 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound04 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound05 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound06 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound07 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound08 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound09 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound10 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound11 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound12 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound13 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound14 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound15 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound16 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound17 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound18 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound19 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound20 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound21 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound22 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound23 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound24 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound25 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound26 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound27 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound28 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound29 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound30 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound31 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound32 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound33 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound34 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound35 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound36 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound37 = null;
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound38 = null;
        /// <summary>
        /// PendingCompound39 is the last slot; like the others, it holds null until some code
        /// assigns it, and one assignment is seen by every reader of the class.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound39 = null;
    }
}
