/*
 * Creates one shared atom object for each literal value and exposes it through a public static
 * field. The values are text naming .NET interop members, native declaration names, path
 * fragments, messages, single characters and small integers. There are also 32 compound fields
 * that start out null. The class has no methods, so it only stores values. Each initializer runs
 * once when the type is initialized, in declaration order, so every reader of a field gets the
 * same object rather than a new one per access. The fields are not readonly, so an assignment from
 * outside replaces the value for every reader at once.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
    /// <summary>
    /// Serialization covers instance data, and this class declares only static fields, so a
    /// serialized instance carries none of these values; the static initializers build them again
    /// in each process instead.
    /// </summary>
    [Serializable()]
    public class NativeDeclarationAtoms
    {
        /// <summary>
        /// Tokens such as this one and WindowHandleAtom hold a bare member name with no qualifying
        /// type, while others further down hold fully qualified names; a comparison has to match
        /// whichever form the field stores.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiParentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MdiParent");
        /// <summary>
        /// The dotted form VB.MDIForm is stored as one string, so it matches a whole qualified type
        /// name, not its last segment alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiFormTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.MDIForm");
        /// <summary>
        /// hWnd keeps its mixed case exactly as written, a lowercase h followed by an uppercase W.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowHandleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hWnd");
        /// <summary>
        /// All five atoms whose text starts with _DECLARE_. share the prefix held in
        /// DeclarePrefixAtom. The second segment keeps the casing written here (user32, Kernel32,
        /// kernel32, Advapi32), so an ordinal comparison treats Kernel32 and kernel32 as different
        /// texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetParentDeclAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DECLARE_.user32.SetParent");
        /// <summary>
        /// From here through ImpersonateLoggedOnUserDeclAtom the atoms sit in adjacent pairs, a
        /// .NET name first and then a _DECLARE_ name. For example, System.IO.Path.GetTempPath is
        /// followed by _DECLARE_.Kernel32.GetTempPathA.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTempPathNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetTempPath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTempPathAnsiDeclAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DECLARE_.Kernel32.GetTempPathA");
        /// <summary>
        /// This .NET name and its native partner on the next line differ in both type path and
        /// method name, so neither can be derived from the other by swapping a prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastWin32ErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.Marshal.GetLastWin32Error");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetLastErrorDeclAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DECLARE_.kernel32.GetLastError");
        /// <summary>
        /// TickCount is a property of System.Environment, while the partner on the next line names
        /// a native function; neither text carries parentheses, so the stored strings do not show
        /// that difference.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickCountAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Environment.TickCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTickCountDeclAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DECLARE_.Kernel32.GetTickCount");
        /// <summary>
        /// Impersonate here is a member of System.Security.Principal.WindowsIdentity, and its
        /// partner names the Advapi32 function. As with the other pairs, both are plain strings,
        /// and only their position ties them together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImpersonateIdentityAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Security.Principal.WindowsIdentity.Impersonate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImpersonateLoggedOnUserDeclAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DECLARE_.Advapi32.ImpersonateLoggedOnUser");
        /// <summary>
        /// FreeAtom, AllocAtom and AddrOfPinnedObjectAtom hold bare method names of
        /// System.Runtime.InteropServices.GCHandle, whose full type name is in
        /// GcHandleTypeNameAtom; none of the three carries a type prefix of its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FreeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Free");
        /// <summary>
        /// tmpPtr and gh are short identifier texts stored exactly as written, with no namespace or
        /// type qualifier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempPointerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tmpPtr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GcHandleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("gh");
        /// <summary>
        /// GetType is a bare member name, and the text does not say which type's GetType it refers
        /// to.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
        /// <summary>
        /// Each of these Marshal atoms stores the full path System.Runtime.InteropServices.Marshal.
        /// followed by one member name, such as PtrToStructure, so each is a complete qualified
        /// name by itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PtrToStructureAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.Marshal.PtrToStructure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StructureToPtrAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.Marshal.StructureToPtr");
        /// <summary>
        /// AllocHGlobal and SizeOf are also fully qualified, so they are complete without
        /// MarshalPrefixAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllocHGlobalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.Marshal.AllocHGlobal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeOfAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.Marshal.SizeOf");
        /// <summary>
        /// ToInt32 is stored without a type; the text alone does not pick the IntPtr member of that
        /// name over any other ToInt32.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToInt32");
        /// <summary>
        /// Unlike the Marshal atoms around it, this text ends in a dot and names no member. Joining
        /// it with ReadByteAtom's text gives System.Runtime.InteropServices.Marshal.ReadByte, which
        /// is 39 + 8 = 47 characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarshalPrefixAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.Marshal.");
        /// <summary>
        /// ReadByte, ReadInt16 and ReadInt32 are bare Marshal member names that read 1, 2 and 4
        /// bytes respectively; they leave out the Marshal prefix, which MarshalPrefixAtom holds
        /// separately.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadByte");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadInt16");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadInt32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        /// <summary>
        /// PtrToStringAnsi and StringToHGlobalAnsi are the Marshal ANSI string conversions in
        /// opposite directions: one goes from a pointer to a managed string, the other from a
        /// string to unmanaged memory.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PtrToStringAnsiAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.Marshal.PtrToStringAnsi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringToHGlobalAnsiAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddrOfPinnedObjectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddrOfPinnedObject");
        /// <summary>
        /// System.IntPtr is stored as the framework type name, not a C# keyword alias, so it only
        /// equals text written in that long form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntPtrTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IntPtr");
        /// <summary>
        /// Pinned is a member of the enumeration named in GcHandleTypeAtom and is stored without
        /// that qualifier. GcHandleTypeAtom and GcHandleTypeNameAtom differ only by a trailing
        /// Type, so picking the wrong one names the enumeration instead of the handle struct, or
        /// the reverse.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PinnedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pinned");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GcHandleTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.GCHandleType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllocAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alloc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GcHandleTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.GCHandle");
        /// <summary>
        /// Unlike the identifier atoms, this text contains spaces and reads as a label rather than
        /// a name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FreeHandleLabelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Win API Free Handle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatementAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("statement");
        /// <summary>
        /// PInvokeAtom and PInvokePrefixAtom differ only by the trailing dot in the second one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PInvokeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PInvoke");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PInvokePrefixAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PInvoke.");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SafeNativeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SafeNative");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnsafeNativeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnsafeNative");
        /// <summary>
        /// CharacterAtom fields hold a single char and are a different atom type from StringAtom,
        /// so this '#' is a different kind of value from a StringAtom holding the same one
        /// character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom HashCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('#');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeCodeTAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("T");
        /// <summary>
        /// The attribute type is given with its full namespace and without the Attribute suffix,
        /// which is the short form C# accepts when an attribute is applied.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SuppressUnmanagedSecurityAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Security.SuppressUnmanagedCodeSecurity");
        /// <summary>
        /// Single letters are kept as separate CharacterAtom fields in both cases, and case
        /// matters: LetterAAtom holds 'a' and LetterUpperAAtom holds 'A', two distinct values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterNAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('n');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterAAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterMAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('m');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterEAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
        /// <summary>
        /// Wraps the int literal 1050 in an IntegerAtom, the same atom type as IntOneAtom,
        /// IntZeroAtom and IntMinusOneAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Code1050Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1050);
        /// <summary>
        /// This text equals PInvokePrefixAtom + UnsafeNativeAtom + DotAtom + StructuresAtom, that
        /// is 8 + 12 + 1 + 10 = 31 characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StructuresNamespaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PInvoke.UnsafeNative.Structures");
        /// <summary>
        /// Both progress messages begin with &gt;&gt;&gt;. The extracting one ends in a space, so
        /// appended text is already separated; the merging one has no trailing space.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MergingMessageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(">>>Merging Native Declarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtractingMessageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(">>>Extracting Current Native Declarations ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassName");
        /// <summary>
        /// Most error texts here end in a colon and a space, so an appended value reads as message:
        /// value. NativeTypeFieldsErrorAtom ends in a colon with no space, so text appended to it
        /// follows directly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNameErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected expression received in get-native-class-name: ");
        /// <summary>
        /// Six uppercase letters follow, and each of them also has a lowercase field elsewhere in
        /// the class, so 'D' and 'd' are two separate atoms, and likewise for the other five.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterDAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('D');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterCAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterLAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('L');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterUpperAAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('A');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterRAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('R');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterUpperEAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('E');
        /// <summary>
        /// The doubled backslashes are C# escapes, so the stored message holds single backslashes,
        /// with a forward slash between the two folder references exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GenerateErrorMessageAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(">>>Error Generating Native Declarations Files (PInvoke\\UnsafeMethods/PInvoke\\SafeMethods)");
        /// <summary>
        /// After escape processing the text is \PInvoke\SafeMethods\, 21 characters long. It begins
        /// and ends with a backslash, so placing it between a directory and a file name needs no
        /// extra separator.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SafeMethodsPathAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\\PInvoke\\SafeMethods\\");
        /// <summary>
        /// This has the same shape as SafeMethodsPathAtom, with UnsafeMethods in place of
        /// SafeMethods, giving 1 + 7 + 1 + 13 + 1 = 23 characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnsafeMethodsPathAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\\PInvoke\\UnsafeMethods\\");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NativeDeclarationsLabelAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(NativeDeclarations)");
        /// <summary>
        /// DefaultSafeParamsErrorAtom and DefaultSafeParamsError2Atom differ only by the -2 in the
        /// name quoted inside the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultSafeParamsErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected params received in add-default-safe-native-declaration: ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArgNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("argname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultSafeArgErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected arg received in add-default-safe-native-declaration-2: ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultSafeParamsError2Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected params received in add-default-safe-native-declaration-2: ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConvertMethodErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected expression received in convert-native-method: ");
        /// <summary>
        /// The nine atoms from PipeCharAtom through BackslashCharAtom are exactly the characters
        /// Windows does not allow in file names. The space atom here is not one of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SpaceCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(' ');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom PipeCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('|');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom GreaterThanCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('>');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LessThanCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('<');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom QuoteCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('"');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom QuestionCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('?');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom AsteriskCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('*');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom ColonCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(':');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SlashCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('/');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom BackslashCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\\');
        /// <summary>
        /// More lowercase letters follow, then underscore and dot. Each is its own CharacterAtom,
        /// so the set is fixed, and covering another character means adding a field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterVAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('v');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterRLowerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('r');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterDLowerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('d');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterXAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('x');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterCLowerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('c');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterOAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('o');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterBAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('b');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterIAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('i');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterLLowerAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PendingTasksErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(">>>Error Processing Pending Tasks");
        /// <summary>
        /// Holds the same text as UnderscoreCharAtom but as a StringAtom, just as DotAtom below
        /// pairs with DotCharAtom; use the atom type that matches what is being compared.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
        /// <summary>
        /// After escapes this is \PInvoke\UnsafeMethods\Structures.pv. That is
        /// UnsafeMethodsPathAtom's text, then StructuresAtom's text, then .pv, for 23 + 10 + 3 = 36
        /// characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StructuresPathAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\\PInvoke\\UnsafeMethods\\Structures.pv");
        /// <summary>
        /// The suffix starts with an underscore, so appending it to Name gives Name_Renamed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RenamedSuffixAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Renamed");
        /// <summary>
        /// enum is stored in lower case, the way the C# keyword is written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnumKeywordAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("enum");
        /// <summary>
        /// Holds 1, and together with the next two fields gives three small integers, 1, 0 and -1,
        /// each its own shared IntegerAtom instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntMinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
        /// <summary>
        /// This error text ends in a colon with no trailing space, unlike the other error texts
        /// above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NativeTypeFieldsErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected parameters received in add-native-type-fields-cs-names:");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
        /// <summary>
        /// This is the common start of the five _DECLARE_ atoms above. Removing its 10 characters
        /// from _DECLARE_.user32.SetParent leaves user32.SetParent.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeclarePrefixAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_DECLARE_.");
        /// <summary>
        /// Holds the three-letter text nil, not a null reference, so a null check on a value never
        /// matches this atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NilAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nil");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// SpaceFormatAtom is FormatAtom's text with one leading space, 3 characters against 2.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpaceFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ~A");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlusAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("+");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~A");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StructuresAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Structures");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// The 32 compound fields start as null, and nothing in this class assigns them. Reading
        /// one before other code has set it gives null, so a reader must either check for null or
        /// rely on an earlier assignment.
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
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot31 = null;
        /// <summary>
        /// This is the last of the 32 slots. Like the rest it is public, static and writable, so a
        /// single assignment is seen by every reader in the process.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot32 = null;
    }
}
