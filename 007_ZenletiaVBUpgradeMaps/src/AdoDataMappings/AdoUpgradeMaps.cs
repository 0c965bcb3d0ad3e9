/*
 * Keeps a shared set of S-expression atoms and compound slots in public static fields, so every
 * reader of a field gets the same object. The StringAtom and IntegerAtom fields are built by their
 * initializers. The runtime runs these in the order written, no later than the first access to a
 * static field of the type, and each one wraps a single fixed text such as "Fields" or a single
 * integer such as -1. The Compound fields start as null, and this class never assigns them. No
 * method here reads or writes any field, and every field is public and writable, so a reassignment
 * is seen by all later readers.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.AdoDataMappings
{
    /// <summary>
    /// Formatters that honour Serializable write only instance fields, and this class declares
    /// none. A serialized AdoUpgradeMaps therefore carries no data. Every atom and compound below
    /// lives per process and is built by the static initializers, not restored from a stream.
    /// </summary>
    [Serializable]
    public class AdoUpgradeMaps
    {
        /// <summary>
        /// The constructor sets no state because every member is static. Callers reach the fields
        /// through the type name, for example AdoUpgradeMaps.FieldsAtom, without an instance.
        /// Creating an instance does not reset any static field, and it is not guaranteed to be
        /// what runs the static initializers.
        /// </summary>
        public AdoUpgradeMaps()
        {
        }
        /// <summary>
        /// Each Compound slot is declared with an explicit null. That equals the default for a
        /// reference-type field, so these initializers leave the fields exactly as a bare
        /// declaration would. No line in this class stores a compound into any of them. A read
        /// before some other code assigns a slot returns null, and calling a member on that value
        /// throws NullReferenceException.
        /// </summary>
        public static Compound Expression3918 = null;
        public static Compound Expression3916 = null;
        public static Compound Expression3865 = null;
        public static Compound Expression3863 = null;
        public static Compound Expression3817 = null;
        public static Compound Expression3816 = null;
        public static Compound Expression3806 = null;
        public static Compound Expression3805 = null;
        public static Compound Expression3791 = null;
        public static Compound Expression3790 = null;
        public static Compound Expression3777 = null;
        public static Compound Expression3772 = null;
        public static Compound Expression3767 = null;
        public static Compound Expression3762 = null;
        public static Compound Expression3758 = null;
        public static Compound Expression3753 = null;
        public static Compound Expression3748 = null;
        public static Compound Expression3744 = null;
        public static Compound Expression3738 = null;
        public static Compound Expression3737 = null;
        public static Compound Expression3736 = null;
        public static Compound Expression3725 = null;
        public static Compound Expression3695 = null;
        public static Compound Expression3694 = null;
        public static Compound Expression3683 = null;
        public static Compound Expression3679 = null;
        public static Compound Expression3673 = null;
        public static Compound Expression3672 = null;
        public static Compound Expression3660 = null;
        public static Compound Expression3654 = null;
        public static Compound Expression3646 = null;
        public static Compound Expression3644 = null;
        public static Compound Expression3630 = null;
        public static Compound Expression3628 = null;
        public static Compound Expression3623 = null;
        public static Compound Expression3601 = null;
        public static Compound Expression3599 = null;
        public static Compound Expression3543 = null;
        public static Compound Expression3541 = null;
        public static Compound Expression3438 = null;
        public static Compound Expression3436 = null;
        public static Compound Expression3372 = null;
        public static Compound Expression3370 = null;
        public static Compound Expression3329 = null;
        public static Compound Expression3324 = null;
        public static Compound Expression3319 = null;
        public static Compound Expression3314 = null;
        public static Compound Expression3309 = null;
        public static Compound Expression3304 = null;
        public static Compound Expression3296 = null;
        public static Compound Expression3291 = null;
        public static Compound Expression3284 = null;
        public static Compound Expression3282 = null;
        public static Compound Expression3280 = null;
        public static Compound Expression3224 = null;
        public static Compound Expression3222 = null;
        public static Compound Expression3157 = null;
        public static Compound Expression3155 = null;
        public static Compound Expression3092 = null;
        public static Compound Expression3090 = null;
        public static Compound Expression3046 = null;
        public static Compound Expression3020 = null;
        public static Compound Expression3003 = null;
        public static Compound Expression2998 = null;
        public static Compound Expression2994 = null;
        public static Compound Expression2989 = null;
        public static Compound Expression2984 = null;
        public static Compound Expression2979 = null;
        public static Compound Expression2966 = null;
        public static Compound Expression2960 = null;
        public static Compound Expression2943 = null;
        public static Compound Expression2926 = null;
        public static Compound Expression2921 = null;
        public static Compound Expression2916 = null;
        public static Compound Expression2912 = null;
        public static Compound Expression2908 = null;
        public static Compound Expression2902 = null;
        public static Compound Expression2897 = null;
        public static Compound Expression2892 = null;
        public static Compound Expression2867 = null;
        public static Compound Expression2860 = null;
        /// <summary>
        /// The numeric suffixes fall strictly from 3918 down to 43 through this block, with gaps
        /// between many neighbours, for example 3865 after 3916. Every initializer yields the same
        /// null, so the declaration order has no effect, and a new slot can go anywhere in the
        /// block without changing behaviour.
        /// </summary>
        public static Compound Expression2856 = null;
        public static Compound Expression2852 = null;
        public static Compound Expression2848 = null;
        public static Compound Expression2834 = null;
        public static Compound Expression2819 = null;
        public static Compound Expression2813 = null;
        public static Compound Expression2811 = null;
        public static Compound Expression2809 = null;
        public static Compound Expression2756 = null;
        public static Compound Expression2658 = null;
        public static Compound Expression2653 = null;
        public static Compound Expression2647 = null;
        public static Compound Expression2645 = null;
        public static Compound Expression2643 = null;
        public static Compound Expression2604 = null;
        public static Compound Expression2597 = null;
        public static Compound Expression2592 = null;
        public static Compound Expression2587 = null;
        public static Compound Expression2582 = null;
        public static Compound Expression2576 = null;
        public static Compound Expression2574 = null;
        public static Compound Expression2572 = null;
        public static Compound Expression2533 = null;
        public static Compound Expression2528 = null;
        public static Compound Expression2523 = null;
        public static Compound Expression2518 = null;
        public static Compound Expression2510 = null;
        public static Compound Expression2509 = null;
        public static Compound Expression2489 = null;
        public static Compound Expression2484 = null;
        public static Compound Expression2479 = null;
        public static Compound Expression2473 = null;
        public static Compound Expression2469 = null;
        public static Compound Expression2463 = null;
        public static Compound Expression2460 = null;
        public static Compound Expression2455 = null;
        public static Compound Expression2453 = null;
        public static Compound Expression2451 = null;
        public static Compound Expression2412 = null;
        public static Compound Expression2407 = null;
        public static Compound Expression2402 = null;
        public static Compound Expression2397 = null;
        public static Compound Expression2392 = null;
        public static Compound Expression2386 = null;
        public static Compound Expression2384 = null;
        public static Compound Expression2382 = null;
        public static Compound Expression2343 = null;
        public static Compound Expression2338 = null;
        public static Compound Expression2333 = null;
        public static Compound Expression2328 = null;
        public static Compound Expression2323 = null;
        public static Compound Expression2318 = null;
        public static Compound Expression2312 = null;
        public static Compound Expression2307 = null;
        public static Compound Expression2302 = null;
        public static Compound Expression2295 = null;
        public static Compound Expression2293 = null;
        public static Compound Expression2291 = null;
        public static Compound Expression2252 = null;
        public static Compound Expression2248 = null;
        public static Compound Expression2244 = null;
        public static Compound Expression2222 = null;
        public static Compound Expression2218 = null;
        public static Compound Expression2198 = null;
        public static Compound Expression2186 = null;
        public static Compound Expression2175 = null;
        public static Compound Expression2173 = null;
        public static Compound Expression2170 = null;
        public static Compound Expression2166 = null;
        public static Compound Expression2164 = null;
        public static Compound Expression2144 = null;
        public static Compound Expression2142 = null;
        public static Compound Expression2111 = null;
        public static Compound Expression2109 = null;
        public static Compound Expression2053 = null;
        public static Compound Expression2041 = null;
        public static Compound Expression2030 = null;
        public static Compound Expression2026 = null;
        public static Compound Expression2022 = null;
        public static Compound Expression2013 = null;
        public static Compound Expression2003 = null;
        public static Compound Expression1998 = null;
        public static Compound Expression1992 = null;
        /// <summary>
        /// Because the fields are public, static and not readonly, assigning one of these slots
        /// replaces the value for every reader in the process at once. An assignment made after
        /// another piece of code has read the slot does not change the reference that code already
        /// holds.
        /// </summary>
        public static Compound Expression1922 = null;
        public static Compound Expression1917 = null;
        public static Compound Expression1909 = null;
        public static Compound Expression1907 = null;
        public static Compound Expression1845 = null;
        public static Compound Expression1840 = null;
        public static Compound Expression1835 = null;
        public static Compound Expression1830 = null;
        public static Compound Expression1825 = null;
        public static Compound Expression1820 = null;
        public static Compound Expression1815 = null;
        public static Compound Expression1789 = null;
        public static Compound Expression1781 = null;
        public static Compound Expression1773 = null;
        public static Compound Expression1759 = null;
        public static Compound Expression1754 = null;
        public static Compound Expression1749 = null;
        public static Compound Expression1744 = null;
        public static Compound Expression1733 = null;
        public static Compound Expression1728 = null;
        public static Compound Expression1723 = null;
        public static Compound Expression1718 = null;
        public static Compound Expression1713 = null;
        public static Compound Expression1705 = null;
        public static Compound Expression1703 = null;
        public static Compound Expression1701 = null;
        public static Compound Expression1571 = null;
        public static Compound Expression1566 = null;
        public static Compound Expression1547 = null;
        public static Compound Expression1542 = null;
        public static Compound Expression1538 = null;
        public static Compound Expression1525 = null;
        public static Compound Expression1500 = null;
        public static Compound Expression1495 = null;
        public static Compound Expression1477 = null;
        public static Compound Expression1470 = null;
        public static Compound Expression1464 = null;
        public static Compound Expression1460 = null;
        public static Compound Expression1448 = null;
        public static Compound Expression1446 = null;
        public static Compound Expression1443 = null;
        public static Compound Expression1427 = null;
        public static Compound Expression1402 = null;
        public static Compound Expression1396 = null;
        public static Compound Expression1389 = null;
        public static Compound Expression1380 = null;
        public static Compound Expression1365 = null;
        public static Compound Expression1356 = null;
        public static Compound Expression1334 = null;
        public static Compound Expression1325 = null;
        public static Compound Expression1315 = null;
        public static Compound Expression1296 = null;
        public static Compound Expression1292 = null;
        public static Compound Expression1264 = null;
        public static Compound Expression1257 = null;
        public static Compound Expression1254 = null;
        public static Compound Expression1246 = null;
        public static Compound Expression1244 = null;
        public static Compound Expression1242 = null;
        public static Compound Expression1188 = null;
        public static Compound Expression1183 = null;
        public static Compound Expression1175 = null;
        public static Compound Expression1170 = null;
        public static Compound Expression1164 = null;
        public static Compound Expression1159 = null;
        public static Compound Expression1152 = null;
        public static Compound Expression1150 = null;
        public static Compound Expression1148 = null;
        public static Compound Expression1087 = null;
        public static Compound Expression1085 = null;
        public static Compound Expression1074 = null;
        public static Compound Expression1072 = null;
        public static Compound Expression1061 = null;
        public static Compound Expression1059 = null;
        public static Compound Expression1048 = null;
        public static Compound Expression1046 = null;
        public static Compound Expression1035 = null;
        public static Compound Expression1033 = null;
        public static Compound Expression1022 = null;
        public static Compound Expression1020 = null;
        public static Compound Expression1009 = null;
        public static Compound Expression1007 = null;
        public static Compound Expression996 = null;
        public static Compound Expression994 = null;
        public static Compound Expression979 = null;
        public static Compound Expression977 = null;
        public static Compound Expression961 = null;
        /// <summary>
        /// These slots hold no object of their own, unlike the atom fields below. Any Compound
        /// reached through them comes from an assignment made elsewhere, and the slot then points
        /// to that object rather than to a copy built by this class.
        /// </summary>
        public static Compound Expression900 = null;
        public static Compound Expression887 = null;
        public static Compound Expression867 = null;
        public static Compound Expression854 = null;
        public static Compound Expression841 = null;
        public static Compound Expression828 = null;
        public static Compound Expression775 = null;
        public static Compound Expression759 = null;
        public static Compound Expression746 = null;
        public static Compound Expression733 = null;
        public static Compound Expression720 = null;
        public static Compound Expression707 = null;
        public static Compound Expression702 = null;
        public static Compound Expression697 = null;
        public static Compound Expression692 = null;
        public static Compound Expression686 = null;
        public static Compound Expression669 = null;
        public static Compound Expression667 = null;
        public static Compound Expression651 = null;
        public static Compound Expression646 = null;
        public static Compound Expression641 = null;
        public static Compound Expression634 = null;
        public static Compound Expression622 = null;
        public static Compound Expression617 = null;
        public static Compound Expression612 = null;
        public static Compound Expression605 = null;
        public static Compound Expression603 = null;
        public static Compound Expression591 = null;
        public static Compound Expression540 = null;
        public static Compound Expression533 = null;
        public static Compound Expression491 = null;
        public static Compound Expression471 = null;
        public static Compound Expression461 = null;
        public static Compound Expression451 = null;
        public static Compound Expression444 = null;
        public static Compound Expression418 = null;
        public static Compound Expression413 = null;
        public static Compound Expression404 = null;
        public static Compound Expression399 = null;
        public static Compound Expression394 = null;
        public static Compound Expression389 = null;
        public static Compound Expression377 = null;
        public static Compound Expression375 = null;
        public static Compound Expression363 = null;
        public static Compound Expression348 = null;
        public static Compound Expression325 = null;
        public static Compound Expression312 = null;
        public static Compound Expression299 = null;
        public static Compound Expression285 = null;
        public static Compound Expression283 = null;
        public static Compound Expression253 = null;
        public static Compound Expression218 = null;
        public static Compound Expression202 = null;
        public static Compound Expression200 = null;
        public static Compound Expression185 = null;
        public static Compound Expression163 = null;
        public static Compound Expression158 = null;
        public static Compound Expression146 = null;
        public static Compound Expression127 = null;
        public static Compound Expression125 = null;
        public static Compound Expression121 = null;
        public static Compound Expression104 = null;
        public static Compound Expression102 = null;
        public static Compound Expression61 = null;
        public static Compound Expression56 = null;
        public static Compound Expression49 = null;
        public static Compound Expression47 = null;
        /// <summary>
        /// Expression43 ends the compound block. Static initializers run in textual order, so every
        /// null slot above is set before the first atom below is constructed, although no atom
        /// initializer depends on those slots.
        /// </summary>
        public static Compound Expression43 = null;
        /// <summary>
        /// Five atoms keep a leading dot in their text: ".EOF", ".MoveLast", ".Add", ".BOF" and
        /// ".MoveFirst". The dot is part of the stored string. DotEofAtom holds four characters,
        /// ".EOF", while EofAtom further down holds three, "EOF". DotMoveLastAtom and MoveLastAtom,
        /// DotAddAtom and AddAtom, and the other dotted and undotted pairs differ in the same way.
        /// </summary>
        public static StringAtom DotEofAtom = new StringAtom(".EOF");
        public static StringAtom DotMoveLastAtom = new StringAtom(".MoveLast");
        public static StringAtom DotAddAtom = new StringAtom(".Add");
        public static StringAtom DotBofAtom = new StringAtom(".BOF");
        public static StringAtom DotMoveFirstAtom = new StringAtom(".MoveFirst");
        /// <summary>
        /// From here on, each field's initializer builds its own StringAtom. Two fields are
        /// therefore separate objects even where their texts are related, such as "UserName" and
        /// "Password". This group holds undotted property-style texts.
        /// </summary>
        public static StringAtom UserNameAtom = new StringAtom("UserName");
        public static StringAtom RecordSourceAtom = new StringAtom("RecordSource");
        public static StringAtom PasswordAtom = new StringAtom("Password");
        /// <summary>
        /// "FactoryName", "Orientation", "QueryType" and "QueryTimeout" are stored exactly as
        /// written, in mixed case. "QueryType" and "QueryTimeout" share the prefix "Query", so a
        /// prefix test on "Query" would match both texts.
        /// </summary>
        public static StringAtom FactoryNameAtom = new StringAtom("FactoryName");
        public static StringAtom OrientationAtom = new StringAtom("Orientation");
        public static StringAtom QueryTypeAtom = new StringAtom("QueryType");
        public static StringAtom QueryTimeoutAtom = new StringAtom("QueryTimeout");
        /// <summary>
        /// The enum-name atoms "EOFActionEnum" and "BOFActionEnum" sit beside the member-name atoms
        /// "EOFAction" and "BOFAction". Each pair differs only by the trailing "Enum", so reading
        /// the wrong field of a pair yields the other text, not an error.
        /// </summary>
        public static StringAtom EofActionEnumAtom = new StringAtom("EOFActionEnum");
        public static StringAtom EofActionAtom = new StringAtom("EOFAction");
        public static StringAtom BofActionEnumAtom = new StringAtom("BOFActionEnum");
        /// <summary>
        /// "MSAdodcLib" and "ADODataControlHelper" are kept with their exact capitalisation.
        /// "ADODataControlHelper" starts with upper-case "ADO", while AdoFactoryManagerAtom further
        /// down holds "AdoFactoryManager" in mixed case, so the two prefixes are different texts.
        /// </summary>
        public static StringAtom MsAdodcLibAtom = new StringAtom("MSAdodcLib");
        public static StringAtom BofActionAtom = new StringAtom("BOFAction");
        public static StringAtom AdoDataControlHelperAtom = new StringAtom("ADODataControlHelper");
        /// <summary>
        /// Three dotted position texts, ".adPosUnknown", ".adPosEOF" and ".adPosBOF", are declared
        /// together. The bare name "PositionEnum" is held separately in PositionEnumAtom near the
        /// end of the class, not next to this group.
        /// </summary>
        public static StringAtom DotAdPosUnknownAtom = new StringAtom(".adPosUnknown");
        public static StringAtom DotAdPosEofAtom = new StringAtom(".adPosEOF");
        public static StringAtom DotAdPosBofAtom = new StringAtom(".adPosBOF");
        /// <summary>
        /// Fifteen dotted ".adRsn" texts run from ".adRsnMoveLast" to ".adRsnAddNew", and
        /// EventReasonEnumAtom, holding "EventReasonEnum", follows them. ".adRsnMove" is a prefix
        /// of ".adRsnMoveLast", ".adRsnMoveNext" and others, so only a whole-text match tells it
        /// apart from them.
        /// </summary>
        public static StringAtom DotAdRsnMoveLastAtom = new StringAtom(".adRsnMoveLast");
        public static StringAtom DotAdRsnMovePreviousAtom = new StringAtom(".adRsnMovePrevious");
        public static StringAtom DotAdRsnMoveNextAtom = new StringAtom(".adRsnMoveNext");
        public static StringAtom DotAdRsnMoveFirstAtom = new StringAtom(".adRsnMoveFirst");
        public static StringAtom DotAdRsnFirstChangeAtom = new StringAtom(".adRsnFirstChange");
        public static StringAtom DotAdRsnMoveAtom = new StringAtom(".adRsnMove");
        public static StringAtom DotAdRsnCloseAtom = new StringAtom(".adRsnClose");
        public static StringAtom DotAdRsnResynchAtom = new StringAtom(".adRsnResynch");
        public static StringAtom DotAdRsnRequeryAtom = new StringAtom(".adRsnRequery");
        public static StringAtom DotAdRsnUndoDeleteAtom = new StringAtom(".adRsnUndoDelete");
        public static StringAtom DotAdRsnUndoAddNewAtom = new StringAtom(".adRsnUndoAddNew");
        public static StringAtom DotAdRsnUndoUpdateAtom = new StringAtom(".adRsnUndoUpdate");
        public static StringAtom DotAdRsnUpdateAtom = new StringAtom(".adRsnUpdate");
        public static StringAtom DotAdRsnDeleteAtom = new StringAtom(".adRsnDelete");
        public static StringAtom DotAdRsnAddNewAtom = new StringAtom(".adRsnAddNew");
        public static StringAtom EventReasonEnumAtom = new StringAtom("EventReasonEnum");
        /// <summary>
        /// Five dotted ".adStatus" texts come before EventStatusEnumAtom, which holds the bare name
        /// "EventStatusEnum". This is the same layout as the ".adRsn" group above it.
        /// </summary>
        public static StringAtom DotAdStatusUnwantedEventAtom = new StringAtom(".adStatusUnwantedEvent");
        public static StringAtom DotAdStatusCancelAtom = new StringAtom(".adStatusCancel");
        public static StringAtom DotAdStatusCantDenyAtom = new StringAtom(".adStatusCantDeny");
        public static StringAtom DotAdStatusErrorsOccurredAtom = new StringAtom(".adStatusErrorsOccurred");
        public static StringAtom DotAdStatusOkAtom = new StringAtom(".adStatusOK");
        public static StringAtom EventStatusEnumAtom = new StringAtom("EventStatusEnum");
        /// <summary>
        /// The eight "adMode" texts carry no leading dot, unlike the ".adRsn" and ".adStatus"
        /// texts. "adModeRead" is a prefix of none of the others, but "adModeShareDeny" starts
        /// three of them: "adModeShareDenyWrite", "adModeShareDenyRead" and "adModeShareDenyNone".
        /// </summary>
        public static StringAtom AdModeWriteAtom = new StringAtom("adModeWrite");
        public static StringAtom AdModeUnknownAtom = new StringAtom("adModeUnknown");
        public static StringAtom AdModeShareExclusiveAtom = new StringAtom("adModeShareExclusive");
        public static StringAtom AdModeShareDenyWriteAtom = new StringAtom("adModeShareDenyWrite");
        public static StringAtom AdModeShareDenyReadAtom = new StringAtom("adModeShareDenyRead");
        public static StringAtom AdModeShareDenyNoneAtom = new StringAtom("adModeShareDenyNone");
        public static StringAtom AdModeRecursiveAtom = new StringAtom("adModeRecursive");
        public static StringAtom AdModeReadAtom = new StringAtom("adModeRead");
        /// <summary>
        /// Three dotted ".adAffect" texts are followed by AffectEnumAtom, holding "AffectEnum".
        /// This repeats the member-then-enum layout of the event groups above.
        /// </summary>
        public static StringAtom DotAdAffectAllAtom = new StringAtom(".adAffectAll");
        public static StringAtom DotAdAffectGroupAtom = new StringAtom(".adAffectGroup");
        public static StringAtom DotAdAffectCurrentAtom = new StringAtom(".adAffectCurrent");
        public static StringAtom AffectEnumAtom = new StringAtom("AffectEnum");
        /// <summary>
        /// Three dotted ".adUse" texts are declared here. The enum name "CursorLocationEnum" lives
        /// in CursorLocationEnumAtom further down, beside the undotted "CursorLocation".
        /// </summary>
        public static StringAtom DotAdUseNoneAtom = new StringAtom(".adUseNone");
        public static StringAtom DotAdUseServerAtom = new StringAtom(".adUseServer");
        public static StringAtom DotAdUseClientAtom = new StringAtom(".adUseClient");
        /// <summary>
        /// The five ".Lock" texts start with a dot but have no "ad" after it, unlike ".adUseClient"
        /// or ".adAffectAll". The enum name "LockTypeEnum" is held in LockTypeEnumAtom further
        /// down.
        /// </summary>
        public static StringAtom DotLockUnspecifiedAtom = new StringAtom(".LockUnspecified");
        public static StringAtom DotLockBatchOptimisticAtom = new StringAtom(".LockBatchOptimistic");
        public static StringAtom DotLockOptimisticAtom = new StringAtom(".LockOptimistic");
        public static StringAtom DotLockPessimisticAtom = new StringAtom(".LockPessimistic");
        public static StringAtom DotLockReadOnlyAtom = new StringAtom(".LockReadOnly");
        /// <summary>
        /// "WriteLine" and "adWriteLine" differ only by the "ad" prefix and are separate objects.
        /// "Write", "Type" and "SkipLine" follow as plain undotted names.
        /// </summary>
        public static StringAtom WriteLineAtom = new StringAtom("WriteLine");
        public static StringAtom AdWriteLineAtom = new StringAtom("adWriteLine");
        public static StringAtom WriteAtom = new StringAtom("Write");
        public static StringAtom TypeAtom = new StringAtom("Type");
        public static StringAtom SkipLineAtom = new StringAtom("SkipLine");
        /// <summary>
        /// "BaseStream.Length", like "BaseStream.Position" below, is a whole dotted member path
        /// stored in one atom. The dot sits inside the text rather than at its start, unlike
        /// ".EOF".
        /// </summary>
        public static StringAtom BaseStreamLengthAtom = new StringAtom("BaseStream.Length");
        /// <summary>
        /// "SetEOS", "SaveToFile", "TempBuf" and "ReadLine" are plain texts. "SetEOS" and the later
        /// "EOS" are two separate atoms, and the first has three extra leading characters.
        /// </summary>
        public static StringAtom SetEosAtom = new StringAtom("SetEOS");
        public static StringAtom SaveToFileAtom = new StringAtom("SaveToFile");
        public static StringAtom TempBufAtom = new StringAtom("TempBuf");
        public static StringAtom ReadLineAtom = new StringAtom("ReadLine");
        /// <summary>
        /// MinusTwoAtom wraps the integer -2. It is one of three IntegerAtom fields, alongside
        /// MinusOneAtom (-1) and ZeroAtom (0). Each initializer stands alone, so these integer
        /// atoms can be placed anywhere among the string atoms.
        /// </summary>
        public static IntegerAtom MinusTwoAtom = new IntegerAtom(-2);
        /// <summary>
        /// "ReadToEnd", "Read", "BaseStream.Position", "NewLine", "LoadFromFile", "Flush" and "EOS"
        /// are plain member texts. "Read" is a prefix of "ReadToEnd" and of "ReadLine" above, so
        /// these texts differ only by what follows "Read".
        /// </summary>
        public static StringAtom ReadToEndAtom = new StringAtom("ReadToEnd");
        public static StringAtom ReadAtom = new StringAtom("Read");
        public static StringAtom BaseStreamPositionAtom = new StringAtom("BaseStream.Position");
        public static StringAtom NewLineAtom = new StringAtom("NewLine");
        public static StringAtom LoadFromFileAtom = new StringAtom("LoadFromFile");
        public static StringAtom FlushAtom = new StringAtom("Flush");
        public static StringAtom EosAtom = new StringAtom("EOS");
        /// <summary>
        /// Four pairs follow, each with a full property path and then a name text. For UTF-8 the
        /// path ends in "UTF8" but the name is "UTF-8" with a hyphen. The same holds for "UTF7" and
        /// "UTF-7". For ASCII and Unicode, the name matches the last segment of the path exactly.
        /// </summary>
        public static StringAtom SystemTextEncodingUtf7Atom = new StringAtom("System.Text.Encoding.UTF7");
        public static StringAtom Utf7NameAtom = new StringAtom("UTF-7");
        public static StringAtom SystemTextEncodingAsciiAtom = new StringAtom("System.Text.Encoding.ASCII");
        public static StringAtom AsciiAtom = new StringAtom("ASCII");
        public static StringAtom SystemTextEncodingUtf8Atom = new StringAtom("System.Text.Encoding.UTF8");
        public static StringAtom Utf8NameAtom = new StringAtom("UTF-8");
        public static StringAtom SystemTextEncodingUnicodeAtom = new StringAtom("System.Text.Encoding.Unicode");
        public static StringAtom UnicodeAtom = new StringAtom("Unicode");
        /// <summary>
        /// "Encoding" is the bare type name. SystemIOStreamWriterAtom holds the full path
        /// "System.IO.StreamWriter" rather than the short type name.
        /// </summary>
        public static StringAtom EncodingAtom = new StringAtom("Encoding");
        public static StringAtom SystemIOStreamWriterAtom = new StringAtom("System.IO.StreamWriter");
        /// <summary>
        /// "DeriveParameters", "ParametersHelper", "Parameters" and "Item" are plain names.
        /// "Parameters" is a prefix of "ParametersHelper", so the two texts are told apart only by
        /// the "Helper" suffix.
        /// </summary>
        public static StringAtom DeriveParametersAtom = new StringAtom("DeriveParameters");
        public static StringAtom ParametersHelperAtom = new StringAtom("ParametersHelper");
        public static StringAtom ParametersAtom = new StringAtom("Parameters");
        public static StringAtom ItemAtom = new StringAtom("Item");
        /// <summary>
        /// DbParameterCollection is stored with its full "System.Data.Common" namespace.
        /// "adParamUnknown" on the next line has no namespace and no leading dot.
        /// </summary>
        public static StringAtom SystemDataCommonDbParameterCollectionAtom = new StringAtom("System.Data.Common.DbParameterCollection");
        public static StringAtom AdParamUnknownAtom = new StringAtom("adParamUnknown");
        /// <summary>
        /// These four atoms cover each member of System.Data.ParameterDirection: ReturnValue,
        /// Output, InputOutput and Input, each with its full namespace path. The atom after them
        /// holds the bare type path "System.Data.ParameterDirection", which is a prefix of all four
        /// member texts.
        /// </summary>
        public static StringAtom SystemDataParameterDirectionReturnValueAtom = new StringAtom("System.Data.ParameterDirection.ReturnValue");
        public static StringAtom SystemDataParameterDirectionOutputAtom = new StringAtom("System.Data.ParameterDirection.Output");
        public static StringAtom SystemDataParameterDirectionInputOutputAtom = new StringAtom("System.Data.ParameterDirection.InputOutput");
        public static StringAtom SystemDataParameterDirectionInputAtom = new StringAtom("System.Data.ParameterDirection.Input");
        public static StringAtom SystemDataParameterDirectionAtom = new StringAtom("System.Data.ParameterDirection");
        /// <summary>
        /// "Value", "DbType", "Size", "Scale", "ParameterName" and "Direction" are plain property
        /// names. IDbDataParameterAtom holds the full path "System.Data.IDbDataParameter", although
        /// its field name drops the namespace.
        /// </summary>
        public static StringAtom ValueAtom = new StringAtom("Value");
        public static StringAtom DbTypeAtom = new StringAtom("DbType");
        public static StringAtom SizeAtom = new StringAtom("Size");
        public static StringAtom IDbDataParameterAtom = new StringAtom("System.Data.IDbDataParameter");
        public static StringAtom ScaleAtom = new StringAtom("Scale");
        public static StringAtom ParameterNameAtom = new StringAtom("ParameterName");
        public static StringAtom DirectionAtom = new StringAtom("Direction");
        /// <summary>
        /// "CreateParameter" is a plain method name. The next atom holds the full path
        /// "System.Data.Common.DbParameter", which is itself a prefix of
        /// "System.Data.Common.DbParameterCollection" above.
        /// </summary>
        public static StringAtom CreateParameterAtom = new StringAtom("CreateParameter");
        public static StringAtom SystemDataCommonDbParameterAtom = new StringAtom("System.Data.Common.DbParameter");
        /// <summary>
        /// Five System.Data.ConnectionState member paths come first, Open through Closed, and the
        /// bare type path "System.Data.ConnectionState" follows them. That type path is a prefix of
        /// each member text.
        /// </summary>
        public static StringAtom SystemDataConnectionStateOpenAtom = new StringAtom("System.Data.ConnectionState.Open");
        public static StringAtom SystemDataConnectionStateFetchingAtom = new StringAtom("System.Data.ConnectionState.Fetching");
        public static StringAtom SystemDataConnectionStateExecutingAtom = new StringAtom("System.Data.ConnectionState.Executing");
        public static StringAtom SystemDataConnectionStateConnectingAtom = new StringAtom("System.Data.ConnectionState.Connecting");
        public static StringAtom SystemDataConnectionStateClosedAtom = new StringAtom("System.Data.ConnectionState.Closed");
        public static StringAtom SystemDataConnectionStateAtom = new StringAtom("System.Data.ConnectionState");
        /// <summary>
        /// Six System.Data.IsolationLevel member paths are listed, then the three "adXact" texts
        /// with no namespace, then the bare type path "System.Data.IsolationLevel". The type path
        /// appears only after the adXact atoms.
        /// </summary>
        public static StringAtom SystemDataIsolationLevelUnspecifiedAtom = new StringAtom("System.Data.IsolationLevel.Unspecified");
        public static StringAtom SystemDataIsolationLevelSerializableAtom = new StringAtom("System.Data.IsolationLevel.Serializable");
        public static StringAtom SystemDataIsolationLevelRepeatableReadAtom = new StringAtom("System.Data.IsolationLevel.RepeatableRead");
        public static StringAtom SystemDataIsolationLevelReadUncommittedAtom = new StringAtom("System.Data.IsolationLevel.ReadUncommitted");
        public static StringAtom SystemDataIsolationLevelReadCommittedAtom = new StringAtom("System.Data.IsolationLevel.ReadCommitted");
        public static StringAtom SystemDataIsolationLevelChaosAtom = new StringAtom("System.Data.IsolationLevel.Chaos");
        public static StringAtom AdXactIsolatedAtom = new StringAtom("adXactIsolated");
        public static StringAtom AdXactCursorStabilityAtom = new StringAtom("adXactCursorStability");
        public static StringAtom AdXactBrowseAtom = new StringAtom("adXactBrowse");
        public static StringAtom SystemDataIsolationLevelAtom = new StringAtom("System.Data.IsolationLevel");
        /// <summary>
        /// "Refresh", "RemoveAt", "Count" and "Add" are plain method and property names. AddAtom
        /// holds "Add" without the dot that DotAddAtom carries.
        /// </summary>
        public static StringAtom RefreshAtom = new StringAtom("Refresh");
        public static StringAtom RemoveAtAtom = new StringAtom("RemoveAt");
        public static StringAtom CountAtom = new StringAtom("Count");
        public static StringAtom AddAtom = new StringAtom("Add");
        /// <summary>
        /// "FieldsMetadata" and "FieldsMetadata.Add" are separate atoms. The second stores a dotted
        /// member path as one text. "FieldAttributeEnum", "Append", "DataTypeEnum" and
        /// "FieldsHelper" follow as plain names.
        /// </summary>
        public static StringAtom FieldsMetadataAtom = new StringAtom("FieldsMetadata");
        public static StringAtom FieldsMetadataAddAtom = new StringAtom("FieldsMetadata.Add");
        public static StringAtom FieldAttributeEnumAtom = new StringAtom("FieldAttributeEnum");
        public static StringAtom AppendAtom = new StringAtom("Append");
        public static StringAtom DataTypeEnumAtom = new StringAtom("DataTypeEnum");
        public static StringAtom FieldsHelperAtom = new StringAtom("FieldsHelper");
        /// <summary>
        /// "UnderlyingValue", "GetType" and "DBUtils" are plain texts. "DBUtils" uses an upper-case
        /// "DB", like "GetDBType" below, while "DbType" above uses "Db", so the texts differ in
        /// case.
        /// </summary>
        public static StringAtom UnderlyingValueAtom = new StringAtom("UnderlyingValue");
        public static StringAtom GetTypeAtom = new StringAtom("GetType");
        public static StringAtom DbUtilsAtom = new StringAtom("DBUtils");
        /// <summary>
        /// "FieldMetadata.DataType" begins with the singular "FieldMetadata", while the atoms above
        /// use "FieldsMetadata". The two prefixes differ by one letter "s".
        /// "FieldMetadata.ColumnName" and "FieldMetadata.MaxLength" below use the singular form
        /// too.
        /// </summary>
        public static StringAtom FieldMetadataDataTypeAtom = new StringAtom("FieldMetadata.DataType");
        /// <summary>
        /// "GetDBType", "Precision", "OriginalValue", "NumericScale", "GetChunk", "DataFormat",
        /// "AppendChunk" and "ActualSize" are plain names. FieldHelperAtom's "FieldHelper" differs
        /// from "FieldsHelper" above only by the missing "s".
        /// </summary>
        public static StringAtom GetDbTypeAtom = new StringAtom("GetDBType");
        public static StringAtom PrecisionAtom = new StringAtom("Precision");
        public static StringAtom OriginalValueAtom = new StringAtom("OriginalValue");
        public static StringAtom NumericScaleAtom = new StringAtom("NumericScale");
        public static StringAtom FieldMetadataColumnNameAtom = new StringAtom("FieldMetadata.ColumnName");
        public static StringAtom GetChunkAtom = new StringAtom("GetChunk");
        public static StringAtom FieldMetadataMaxLengthAtom = new StringAtom("FieldMetadata.MaxLength");
        public static StringAtom DataFormatAtom = new StringAtom("DataFormat");
        public static StringAtom AppendChunkAtom = new StringAtom("AppendChunk");
        public static StringAtom ActualSizeAtom = new StringAtom("ActualSize");
        public static StringAtom FieldHelperAtom = new StringAtom("FieldHelper");
        /// <summary>
        /// These nineteen atoms hold System.Data.DbType member paths, from Byte to Object, followed
        /// by the bare type path. "System.Data.DbType.Date" is a prefix of
        /// "System.Data.DbType.DateTime", so only a whole-text comparison keeps the two apart.
        /// </summary>
        public static StringAtom SystemDataDbTypeByteAtom = new StringAtom("System.Data.DbType.Byte");
        public static StringAtom SystemDataDbTypeUInt16Atom = new StringAtom("System.Data.DbType.UInt16");
        public static StringAtom SystemDataDbTypeUInt32Atom = new StringAtom("System.Data.DbType.UInt32");
        public static StringAtom SystemDataDbTypeUInt64Atom = new StringAtom("System.Data.DbType.UInt64");
        public static StringAtom SystemDataDbTypeSByteAtom = new StringAtom("System.Data.DbType.SByte");
        public static StringAtom SystemDataDbTypeInt16Atom = new StringAtom("System.Data.DbType.Int16");
        public static StringAtom SystemDataDbTypeSingleAtom = new StringAtom("System.Data.DbType.Single");
        public static StringAtom SystemDataDbTypeGuidAtom = new StringAtom("System.Data.DbType.Guid");
        public static StringAtom SystemDataDbTypeInt32Atom = new StringAtom("System.Data.DbType.Int32");
        public static StringAtom SystemDataDbTypeDoubleAtom = new StringAtom("System.Data.DbType.Double");
        public static StringAtom SystemDataDbTypeTimeAtom = new StringAtom("System.Data.DbType.Time");
        public static StringAtom SystemDataDbTypeDateAtom = new StringAtom("System.Data.DbType.Date");
        public static StringAtom SystemDataDbTypeDateTimeAtom = new StringAtom("System.Data.DbType.DateTime");
        public static StringAtom SystemDataDbTypeCurrencyAtom = new StringAtom("System.Data.DbType.Currency");
        public static StringAtom SystemDataDbTypeStringAtom = new StringAtom("System.Data.DbType.String");
        public static StringAtom SystemDataDbTypeBooleanAtom = new StringAtom("System.Data.DbType.Boolean");
        public static StringAtom SystemDataDbTypeBinaryAtom = new StringAtom("System.Data.DbType.Binary");
        public static StringAtom SystemDataDbTypeDecimalAtom = new StringAtom("System.Data.DbType.Decimal");
        public static StringAtom SystemDataDbTypeObjectAtom = new StringAtom("System.Data.DbType.Object");
        public static StringAtom SystemDataDbTypeAtom = new StringAtom("System.Data.DbType");
        /// <summary>
        /// "Version", "Rollback", "Provider", "OpenSchema" and "Mode" are plain names.
        /// IsolationLevelAtom holds only "IsolationLevel", not the full
        /// "System.Data.IsolationLevel" path kept in SystemDataIsolationLevelAtom.
        /// </summary>
        public static StringAtom VersionAtom = new StringAtom("Version");
        public static StringAtom RollbackAtom = new StringAtom("Rollback");
        public static StringAtom ProviderAtom = new StringAtom("Provider");
        public static StringAtom OpenSchemaAtom = new StringAtom("OpenSchema");
        public static StringAtom ModeAtom = new StringAtom("Mode");
        public static StringAtom IsolationLevelAtom = new StringAtom("IsolationLevel");
        /// <summary>
        /// "ExecuteNonQuery" is a plain method name. The next atom holds the full
        /// "System.Data.Common.DbCommand" path. "ResetCommandTimeOut" keeps the capital "O" in
        /// "TimeOut".
        /// </summary>
        public static StringAtom ExecuteNonQueryAtom = new StringAtom("ExecuteNonQuery");
        public static StringAtom SystemDataCommonDbCommandAtom = new StringAtom("System.Data.Common.DbCommand");
        public static StringAtom ResetCommandTimeOutAtom = new StringAtom("ResetCommandTimeOut");
        /// <summary>
        /// DbConnectionHelperAtom holds the short name "DbConnectionHelper". SetCommandTimeOutAtom
        /// and GetCommandTimeOutAtom below store the full "UpgradeHelpers.DB.DbConnectionHelper"
        /// prefix inside their texts, although their field names leave it out.
        /// </summary>
        public static StringAtom DbConnectionHelperAtom = new StringAtom("DbConnectionHelper");
        /// <summary>
        /// "CreateCommand", "CommandText", "CommandTypeEnum", "CommandType",
        /// "SetCommandTransaction" and "TempCommand" are plain texts. "CommandType" is a prefix of
        /// "CommandTypeEnum", so the pair differs only by the "Enum" suffix.
        /// </summary>
        public static StringAtom CreateCommandAtom = new StringAtom("CreateCommand");
        public static StringAtom CommandTextAtom = new StringAtom("CommandText");
        public static StringAtom CommandTypeEnumAtom = new StringAtom("CommandTypeEnum");
        public static StringAtom CommandTypeAtom = new StringAtom("CommandType");
        public static StringAtom SetCommandTransactionAtom = new StringAtom("SetCommandTransaction");
        public static StringAtom TempCommandAtom = new StringAtom("TempCommand");
        /// <summary>
        /// "Errors", "ChangeDatabase", "Database", "ConnectionTimeout" and "Commit" are plain
        /// names. "ConnectionTimeout" uses a lower-case "o" in "Timeout", while the command helpers
        /// write "TimeOut".
        /// </summary>
        public static StringAtom ErrorsAtom = new StringAtom("Errors");
        public static StringAtom ChangeDatabaseAtom = new StringAtom("ChangeDatabase");
        public static StringAtom DatabaseAtom = new StringAtom("Database");
        public static StringAtom ConnectionTimeoutAtom = new StringAtom("ConnectionTimeout");
        public static StringAtom CommitAtom = new StringAtom("Commit");
        public static StringAtom SetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.SetCommandTimeOut");
        public static StringAtom GetCommandTimeOutAtom = new StringAtom("UpgradeHelpers.DB.DbConnectionHelper.GetCommandTimeOut");
        /// <summary>
        /// "DeEnlist", "BeginTransaction", "Enlist", "TransactionManager" and "Attributes" are
        /// plain texts. "Enlist" appears inside "DeEnlist" but is not its prefix.
        /// </summary>
        public static StringAtom DeEnlistAtom = new StringAtom("DeEnlist");
        public static StringAtom BeginTransactionAtom = new StringAtom("BeginTransaction");
        public static StringAtom EnlistAtom = new StringAtom("Enlist");
        public static StringAtom TransactionManagerAtom = new StringAtom("TransactionManager");
        public static StringAtom AttributesAtom = new StringAtom("Attributes");
        /// <summary>
        /// "CreateConnection", "GetFactory" and "AdoFactoryManager" are plain names.
        /// "AdoFactoryManager" is written with "Ado" in mixed case, unlike "ADORecordSetHelper" and
        /// "ADODataControlHelper".
        /// </summary>
        public static StringAtom CreateConnectionAtom = new StringAtom("CreateConnection");
        public static StringAtom GetFactoryAtom = new StringAtom("GetFactory");
        public static StringAtom AdoFactoryManagerAtom = new StringAtom("AdoFactoryManager");
        /// <summary>
        /// SpecialConstructorAtom holds the all-capitals text "SPECIALCONSTRUCTOR" with no
        /// separator, stored as written. The next atom is the full
        /// "System.Data.Common.DbConnection" path.
        /// </summary>
        public static StringAtom SpecialConstructorAtom = new StringAtom("SPECIALCONSTRUCTOR");
        public static StringAtom SystemDataCommonDbConnectionAtom = new StringAtom("System.Data.Common.DbConnection");
        /// <summary>
        /// The three System.Data.CommandType paths, Text, TableDirect and StoredProcedure, cover
        /// each member of that enum. They sit between "adCmdUnknown" and the two texts "adCmdFile"
        /// and "adCmdUnspecified", and the bare type path comes last.
        /// </summary>
        public static StringAtom AdCmdUnknownAtom = new StringAtom("adCmdUnknown");
        public static StringAtom SystemDataCommandTypeTextAtom = new StringAtom("System.Data.CommandType.Text");
        public static StringAtom SystemDataCommandTypeTableDirectAtom = new StringAtom("System.Data.CommandType.TableDirect");
        public static StringAtom SystemDataCommandTypeStoredProcedureAtom = new StringAtom("System.Data.CommandType.StoredProcedure");
        public static StringAtom AdCmdFileAtom = new StringAtom("adCmdFile");
        public static StringAtom AdCmdUnspecifiedAtom = new StringAtom("adCmdUnspecified");
        public static StringAtom SystemDataCommandTypeAtom = new StringAtom("System.Data.CommandType");
        /// <summary>
        /// Nine handler and args pairs follow, each sharing a stem and ending in "EventHandler" or
        /// "EventArgs". The stems "RecordSetChange" use a capital "S", while "EndOfRecordset" at
        /// the end uses a lower-case "s", so those texts differ in case.
        /// </summary>
        public static StringAtom MoveCompleteEventHandlerAtom = new StringAtom("MoveCompleteEventHandler");
        public static StringAtom MoveCompleteEventArgsAtom = new StringAtom("MoveCompleteEventArgs");
        public static StringAtom MoveEventHandlerAtom = new StringAtom("MoveEventHandler");
        public static StringAtom MoveEventArgsAtom = new StringAtom("MoveEventArgs");
        public static StringAtom RecordSetChangeCompleteEventHandlerAtom = new StringAtom("RecordSetChangeCompleteEventHandler");
        public static StringAtom RecordSetChangeCompleteEventArgsAtom = new StringAtom("RecordSetChangeCompleteEventArgs");
        public static StringAtom RecordSetChangeEventHandlerAtom = new StringAtom("RecordSetChangeEventHandler");
        public static StringAtom RecordSetChangeEventArgsAtom = new StringAtom("RecordSetChangeEventArgs");
        public static StringAtom RecordChangeCompleteEventHandlerAtom = new StringAtom("RecordChangeCompleteEventHandler");
        public static StringAtom RecordChangeCompleteEventArgsAtom = new StringAtom("RecordChangeCompleteEventArgs");
        public static StringAtom RecordChangeEventHandlerAtom = new StringAtom("RecordChangeEventHandler");
        public static StringAtom RecordChangeEventArgsAtom = new StringAtom("RecordChangeEventArgs");
        public static StringAtom FieldChangeCompleteEventHandlerAtom = new StringAtom("FieldChangeCompleteEventHandler");
        public static StringAtom FieldChangeCompleteEventArgsAtom = new StringAtom("FieldChangeCompleteEventArgs");
        public static StringAtom FieldChangeEventHandlerAtom = new StringAtom("FieldChangeEventHandler");
        public static StringAtom FieldChangeEventArgsAtom = new StringAtom("FieldChangeEventArgs");
        public static StringAtom EndOfRecordsetEventHandlerAtom = new StringAtom("EndOfRecordsetEventHandler");
        public static StringAtom EndOfRecordsetEventArgsAtom = new StringAtom("EndOfRecordsetEventArgs");
        /// <summary>
        /// "StringParameterType" is followed by twelve plain method names, "Open" through
        /// "MoveFirst". "Update" is a prefix of "UpdateBatch", and "MoveFirst" here has no leading
        /// dot, unlike ".MoveFirst" in DotMoveFirstAtom.
        /// </summary>
        public static StringAtom StringParameterTypeAtom = new StringAtom("StringParameterType");
        public static StringAtom OpenAtom = new StringAtom("Open");
        public static StringAtom RequeryAtom = new StringAtom("Requery");
        public static StringAtom NextRecordSetAtom = new StringAtom("NextRecordSet");
        public static StringAtom UpdateAtom = new StringAtom("Update");
        public static StringAtom UpdateBatchAtom = new StringAtom("UpdateBatch");
        public static StringAtom CancelUpdateAtom = new StringAtom("CancelUpdate");
        public static StringAtom CancelBatchAtom = new StringAtom("CancelBatch");
        public static StringAtom AddNewAtom = new StringAtom("AddNew");
        public static StringAtom MoveNextAtom = new StringAtom("MoveNext");
        public static StringAtom MovePreviousAtom = new StringAtom("MovePrevious");
        public static StringAtom MoveLastAtom = new StringAtom("MoveLast");
        public static StringAtom MoveFirstAtom = new StringAtom("MoveFirst");
        /// <summary>
        /// "Supports", "StayInSync", "Status", "Seek" and "Save" are plain names. "Save" is a
        /// prefix of "SaveToFile" above but a separate atom.
        /// </summary>
        public static StringAtom SupportsAtom = new StringAtom("Supports");
        public static StringAtom StayInSyncAtom = new StringAtom("StayInSync");
        public static StringAtom StatusAtom = new StringAtom("Status");
        public static StringAtom SeekAtom = new StringAtom("Seek");
        public static StringAtom SaveAtom = new StringAtom("Save");
        /// <summary>
        /// AdPersistXmlAtom stores the full path "ADODB.PersistFormatEnum.adPersistXML".
        /// "DOMDocument" and "IXMLDOMDocument" follow. The second contains the first as its ending,
        /// not its prefix.
        /// </summary>
        public static StringAtom AdPersistXmlAtom = new StringAtom("ADODB.PersistFormatEnum.adPersistXML");
        public static StringAtom DomDocumentAtom = new StringAtom("DOMDocument");
        public static StringAtom IXmlDomDocumentAtom = new StringAtom("IXMLDOMDocument");
        /// <summary>
        /// "Sort", "Properties", "State", "Source", "RecordCount", "MaxRecords", "MarshalOptions",
        /// "LockTypeEnum", "LockType", "GetString" and "GetRows" are plain texts.
        /// GetRowsOptionEnumAtom holds the qualified "ADODB.GetRowsOptionEnum".
        /// </summary>
        public static StringAtom SortAtom = new StringAtom("Sort");
        public static StringAtom PropertiesAtom = new StringAtom("Properties");
        public static StringAtom StateAtom = new StringAtom("State");
        public static StringAtom SourceAtom = new StringAtom("Source");
        public static StringAtom RecordCountAtom = new StringAtom("RecordCount");
        public static StringAtom MaxRecordsAtom = new StringAtom("MaxRecords");
        public static StringAtom MarshalOptionsAtom = new StringAtom("MarshalOptions");
        public static StringAtom LockTypeEnumAtom = new StringAtom("LockTypeEnum");
        public static StringAtom LockTypeAtom = new StringAtom("LockType");
        public static StringAtom GetStringAtom = new StringAtom("GetString");
        public static StringAtom GetRowsAtom = new StringAtom("GetRows");
        public static StringAtom GetRowsOptionEnumAtom = new StringAtom("ADODB.GetRowsOptionEnum");
        /// <summary>
        /// MinusOneAtom wraps the integer -1. It is the second of the three IntegerAtom fields and
        /// sits between string atoms, where its position has no effect on its value.
        /// </summary>
        public static IntegerAtom MinusOneAtom = new IntegerAtom(-1);
        /// <summary>
        /// "Find", "PageSize", "PageCount", "Index" and "Filter" are plain names. "PageSize" and
        /// "PageCount" share the prefix "Page".
        /// </summary>
        public static StringAtom FindAtom = new StringAtom("Find");
        public static StringAtom PageSizeAtom = new StringAtom("PageSize");
        public static StringAtom PageCountAtom = new StringAtom("PageCount");
        public static StringAtom IndexAtom = new StringAtom("Index");
        public static StringAtom FilterAtom = new StringAtom("Filter");
        /// <summary>
        /// ZeroAtom wraps the integer 0, the last of the three IntegerAtom fields in this class.
        /// </summary>
        public static IntegerAtom ZeroAtom = new IntegerAtom(0);
        /// <summary>
        /// "Fields", "EOF", "EditMode", "DataMember", "DataSource", "CursorType",
        /// "CursorLocationEnum" and "CursorLocation" are plain texts. EofAtom's "EOF" lacks the dot
        /// kept in DotEofAtom, and "CursorLocation" is a prefix of "CursorLocationEnum".
        /// </summary>
        public static StringAtom FieldsAtom = new StringAtom("Fields");
        public static StringAtom EofAtom = new StringAtom("EOF");
        public static StringAtom EditModeAtom = new StringAtom("EditMode");
        public static StringAtom DataMemberAtom = new StringAtom("DataMember");
        public static StringAtom DataSourceAtom = new StringAtom("DataSource");
        public static StringAtom CursorTypeAtom = new StringAtom("CursorType");
        public static StringAtom CursorLocationEnumAtom = new StringAtom("CursorLocationEnum");
        public static StringAtom CursorLocationAtom = new StringAtom("CursorLocation");
        /// <summary>
        /// "Resync" differs from the ".adRsnResynch" text above both in its leading characters and
        /// its ending. "Delete", "Close", "CompareBookmarks", "CacheSize", "Recordset" and "Clone"
        /// follow as plain names.
        /// </summary>
        public static StringAtom ResyncAtom = new StringAtom("Resync");
        public static StringAtom DeleteAtom = new StringAtom("Delete");
        public static StringAtom CloseAtom = new StringAtom("Close");
        public static StringAtom CompareBookmarksAtom = new StringAtom("CompareBookmarks");
        public static StringAtom CacheSizeAtom = new StringAtom("CacheSize");
        public static StringAtom RecordsetAtom = new StringAtom("Recordset");
        public static StringAtom CloneAtom = new StringAtom("Clone");
        /// <summary>
        /// MatchCaseAtom holds "match-case!" in lower case with a hyphen and a trailing exclamation
        /// mark, exactly as written. No other text in this class takes that form.
        /// </summary>
        public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
        /// <summary>
        /// The DataRow atom holds the full "System.Data.DataRow" path. The following plain names
        /// include "BOF" without a dot, "PositionEnum", "ADODB" and "ADORecordSetHelper", whose
        /// capital "S" matches the RecordSet event stems.
        /// </summary>
        public static StringAtom SystemDataDataRowAtom = new StringAtom("System.Data.DataRow");
        public static StringAtom BookmarkAtom = new StringAtom("Bookmark");
        public static StringAtom BofAtom = new StringAtom("BOF");
        public static StringAtom ConnectionStringAtom = new StringAtom("ConnectionString");
        public static StringAtom ActiveConnectionAtom = new StringAtom("ActiveConnection");
        public static StringAtom MoveAtom = new StringAtom("Move");
        public static StringAtom CancelAtom = new StringAtom("Cancel");
        public static StringAtom ActiveCommandAtom = new StringAtom("ActiveCommand");
        public static StringAtom AbsolutePositionAtom = new StringAtom("AbsolutePosition");
        public static StringAtom PositionEnumAtom = new StringAtom("PositionEnum");
        public static StringAtom AdodbAtom = new StringAtom("ADODB");
        public static StringAtom AbsolutePageAtom = new StringAtom("AbsolutePage");
        public static StringAtom AdoRecordSetHelperAtom = new StringAtom("ADORecordSetHelper");
        /// <summary>
        /// "adFlatBevel" and "ad3DBevel" are plain undotted texts. The second contains the digit
        /// "3" inside the name.
        /// </summary>
        public static StringAtom AdFlatBevelAtom = new StringAtom("adFlatBevel");
        public static StringAtom Ad3DBevelAtom = new StringAtom("ad3DBevel");
        /// <summary>
        /// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" are in capitals, while "nomap" is all
        /// lower case. "_VbControlExtender_Intrinsic" starts with an underscore, and all five are
        /// stored exactly as written.
        /// </summary>
        public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
        public static StringAtom NoMapAtom = new StringAtom("nomap");
        public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyAtom = new StringAtom("");
	}
}
