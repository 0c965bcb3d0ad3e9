/*
 * Holds a fixed set of named symbols, one public static field for each, so that other code can
 * refer to a symbol through a C# field instead of repeating its text. Each field is filled once,
 * when the type is initialized, with whatever SymbolTable.getSymbol returns for the hyphenated
 * lowercase name in its initializer. There are no methods and no per-instance data: the empty
 * constructor and the Serializable attribute add nothing to that state. Every reader shares the
 * same static fields, so the one-time type initialization is the only order of calls the code
 * depends on.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
    /// <summary>
    /// Serializers that honour this attribute write only instance fields. This class has none, so a
    /// serialized instance carries no symbol data, and a deserialized instance still reads the
    /// process-wide static fields.
    /// </summary>
    [System.Serializable()]
    public class SymbolNames
    {

        /// <summary>
        /// Sets nothing. Every symbol lives in a static field, so creating an instance neither
        /// copies nor changes any symbol, and all instances read the same values through the class
        /// name.
        /// </summary>
        public SymbolNames()
        {
        }
        /// <summary>
        /// The class has no static constructor, so these 170 initializers run in the order they
        /// appear, at some point before the first read of any field. If getSymbol throws for any
        /// name, the runtime reports a TypeInitializationException when a field is first read, and
        /// every later read of any field in the class fails the same way. The field names come from
        /// the strings by dropping hyphens and capitalising each part, so "tvbsld-ctypelibmanager"
        /// becomes TvbsldCtypelibmanager.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldCtypelibmanager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-ctypelibmanager");
        /// <summary>
        /// Entries with the "tvbsld-" prefix are kept as separate strings from the similar "vbsld-"
        /// entries further down. For example, "tvbsld-cruntimeclass" here and "vbsld-cruntimeclass"
        /// lower in the list reach getSymbol as different names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldCruntimeclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cruntimeclass");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldVbtypeinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-vbtypeinfo");
        /// <summary>
        /// The "trsobjects-" entries pair with the "rsobjects-" entries further down in the same
        /// way the "tvbsld-" and "vbsld-" entries pair. Each spelling is a separate getSymbol call
        /// with its own string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrsobjectsCobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trsobjects-cobject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrsobjectsGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trsobjects-globals");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrsobjectsCrsobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trsobjects-crsobject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrsobjectsCrsprojectinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trsobjects-crsprojectinfo");
        /// <summary>
        /// This entry sits after the "trsobjects-" group even though it has the "tvbsld-" prefix.
        /// The position matters only for the order in which getSymbol is called during type
        /// initialization, not for how the field is looked up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldCvbproject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cvbproject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldCvardefsinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cvardefsinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldVbtypelib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-vbtypelib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldCelemdesc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-celemdesc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldCmethodinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cmethodinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldCinterfaceinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cinterfaceinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldCvarinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cvarinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldCobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cobject");
        /// <summary>
        /// The only difference from VbsldCmethodparaminfo further down is the leading "t" in the
        /// string, so a mix-up between the two fields passes a different name to any code that
        /// consumes them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TvbsldCmethodparaminfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tvbsld-cmethodparaminfo");
        /// <summary>
        /// "type-lib" keeps its hyphen, while the related "typelibhash" on the next line does not.
        /// The field names follow the same rule, giving TypeLib and Typelibhash.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeLib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-lib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Typelibhash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typelibhash");
        /// <summary>
        /// This pairs with Typeinfohash the same way TypeLib pairs with Typelibhash. "type-info" is
        /// a different string from "gettypeinfo" and "ptypeinfo" further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Typeinfohash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeinfohash");
        /// <summary>
        /// The string "callxoperator" has no hyphens, so the field name only capitalises its first
        /// letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// Inside this class the simple name StackTrace refers to this field. That causes no clash
        /// because the file writes every type with its full namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StackTrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stack-trace");
        /// <summary>
        /// The hyphenated string "exception-message" becomes ExceptionMessage by capitalising each
        /// part after splitting on the hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-message");
        /// <summary>
        /// The three-hyphen string "vb-log-level-error" shows the rule on a longer name, giving
        /// four capitalised parts joined as VbLogLevelError.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLogLevelError = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-log-level-error");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Logmessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logmessage");
        /// <summary>
        /// "params" is a C# keyword, but the field name starts with a capital letter, so Params
        /// needs no escaping.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        /// <summary>
        /// "the-lambda" shares its "the-" prefix with TheMethod, TheVar, TheType, TheProxy and
        /// TheInstance further down. Each is a separate entry with its own string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-lambda");
        /// <summary>
        /// The symbol name "try-catch" is an ordinary string here. The C# keywords try and catch
        /// play no part in it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");
        /// <summary>
        /// "oldhash" is a string distinct from "typelibhash" and "typeinfohash" above. Sharing the
        /// "hash" ending does not link the three fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Oldhash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oldhash");
        /// <summary>
        /// "create-opti-hash" is split on its two hyphens into Create, Opti and Hash.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateOptiHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-opti-hash");
        /// <summary>
        /// This entry starts a run of four "get-...-class" and "get-...-manager" names. These keep
        /// hyphens between words, unlike the run-together "get..." names such as Getvartype further
        /// down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeInfoClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-info-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetVarInfoClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-var-info-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMethodInfoClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-method-info-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeLibManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-lib-manager");
        /// <summary>
        /// Holds the symbol for the one-letter name "b". The field name adds a Symbol prefix rather
        /// than using the bare letter, so SymbolB and SymbolA are the only fields whose names are
        /// not built just from their strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
        /// <summary>
        /// The same pattern as SymbolB, for the one-letter name "a". The b entry comes first, so
        /// getSymbol is called for "b" before "a".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
        /// <summary>
        /// "bitwise-and" is only a symbol name. Nothing here performs a bitwise operation.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitwiseAnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bitwise-and");
        /// <summary>
        /// The string has five hyphen-separated parts, giving GetTypeinfoFromCompleteName.
        /// "typeinfo" stays one word because it has no hyphen inside it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeinfoFromCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-typeinfo-from-complete-name");
        /// <summary>
        /// "name" is distinct from "getname" and "kgetname" further down. Each of the three has its
        /// own field and its own getSymbol call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        /// <summary>
        /// The surrounding asterisks in "*typelib-utility*" are not part of the field name. Only
        /// the hyphen-separated words remain, giving TypelibUtility, so the field name alone does
        /// not show the asterisks that the string has.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypelibUtility = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typelib-utility*");
        /// <summary>
        /// This has the same shape as GetTypeinfoFromCompleteName above, with "object" in place of
        /// "typeinfo".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetObjectFromCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-object-from-complete-name");
        /// <summary>
        /// The names with a leading "k", such as this one and Kgetvalue, Kgetclassname, Kgetalias
        /// and Kgetname further down, are separate strings from their forms without the "k". For
        /// example, "kgetname" and "getname" are both in the list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kgetdefaultvalue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetdefaultvalue");
        /// <summary>
        /// This entry starts a run of run-together lowercase names with no hyphens, such as
        /// "getparamtype" and the "is..." entries that follow. Their field names only capitalise
        /// the first letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getparamtype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getparamtype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isbyref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isbyref");
        /// <summary>
        /// "hasdefaultvalue" and "kgetdefaultvalue" above are separate entries, even though both
        /// end in "defaultvalue".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Hasdefaultvalue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hasdefaultvalue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isptrparam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isptrparam");
        /// <summary>
        /// "isinparam" and "isoutparam" on the next line differ only in "in" versus "out". Each
        /// reaches getSymbol as a separate name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isinparam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isinparam");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isoutparam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isoutparam");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isoptional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isoptional");
        /// <summary>
        /// This is the last of the "is..." names in this run. Later "is..." names such as
        /// "iskindof" and "isdefault" are scattered further down rather than grouped here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isparamarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isparamarray");
        /// <summary>
        /// This is the "vbsld-" counterpart of TvbsldCmethodparaminfo above. Its string lacks only
        /// the leading "t", so it is a separate entry.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldCmethodparaminfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-cmethodparaminfo");
        /// <summary>
        /// "runtime-class" is distinct from "getruntimeclass", "vbsld-cruntimeclass" and
        /// "tvbsld-cruntimeclass" elsewhere in the list. Each is its own entry.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RuntimeClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("runtime-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Iskindof = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iskindof");
        /// <summary>
        /// Several base names in the "vbsld-" and "rsobjects-" groups also appear with a "new-"
        /// prefix, a "wrap-" prefix or both, as separate entries. For "vbsld-cobject" these are
        /// NewVbsldCobject on the next line and WrapVbsldCobject much further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldCobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-cobject");
        /// <summary>
        /// The "new-" prefix becomes a leading New in the field name, following the same
        /// split-and-capitalise rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVbsldCobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-vbsld-cobject");
        /// <summary>
        /// "getvartype" and "getvarkind" on the next line differ only in their last word. Both are
        /// run-together names, so only the first letter is capitalised.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getvartype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getvartype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getvarkind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getvarkind");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kgetvalue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetvalue");
        /// <summary>
        /// The "vbsld-cvarinfo" family is spread out: NewVbsldCvarinfo follows here, and
        /// WrapVbsldCvarinfo appears further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldCvarinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-cvarinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVbsldCvarinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-vbsld-cvarinfo");
        /// <summary>
        /// The bare word "mask" is a separate entry from "getinvokekindmask" on the next line, even
        /// though the second string ends with it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mask = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mask");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getinvokekindmask = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getinvokekindmask");
        /// <summary>
        /// "kgetclassname" has no hyphen, so the field is Kgetclassname and not KgetClassName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kgetclassname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetclassname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getdefaultmethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultmethod");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getparenttype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getparenttype");
        /// <summary>
        /// "findpropertyput" on the next line is a prefix of this string. The two are still
        /// different names, so any lookup keyed by the full text treats them separately.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Findpropertyputref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("findpropertyputref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Findpropertyput = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("findpropertyput");
        /// <summary>
        /// "the-method" is separate from "findmethod", "getmethods" and "getdefaultmethod" in the
        /// list, even though they share the word "method".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Findmethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("findmethod");
        /// <summary>
        /// "vbsld-cinterfaceinfo" is distinct from "getinterfaceinfo" and
        /// "wrap-vbsld-cinterfaceinfo" elsewhere in the list. All three have their own fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldCinterfaceinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-cinterfaceinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isdefault = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isdefault");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getrettype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getrettype");
        /// <summary>
        /// "isstringtyped" is one of the run-together "is..." names. It is separate from the
        /// "strtype" entry further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isstringtyped = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isstringtyped");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getid");
        /// <summary>
        /// The "wrap-" prefix becomes a leading Wrap in the field name, so
        /// "wrap-vbsld-cmethodparaminfo" gives WrapVbsldCmethodparaminfo.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldCmethodparaminfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-cmethodparaminfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getparam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getparam");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getinvokekind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getinvokekind");
        /// <summary>
        /// "getnumparams" and "getnumvars" further down share the "getnum" start but are separate
        /// names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getnumparams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getnumparams");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getinterfaceinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getinterfaceinfo");
        /// <summary>
        /// The "vbsld-cmethodinfo" family has three entries here: the "wrap-" form, the plain form
        /// on the next line and the "new-" form after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldCmethodinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-cmethodinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldCmethodinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-cmethodinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVbsldCmethodinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-vbsld-cmethodinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getvbtypeinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getvbtypeinfo");
        /// <summary>
        /// "isolecolorfromax" and "isvariantfromax" on the next line both end in "fromax". Each is
        /// its own entry.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isolecolorfromax = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isolecolorfromax");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isvariantfromax = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isvariantfromax");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getname");
        /// <summary>
        /// "vbsld-celemdesc" appears here, and its "wrap-" form comes much later, with many
        /// unrelated entries in between.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldCelemdesc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-celemdesc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getfilename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getfilename");
        /// <summary>
        /// "key" and "index" further down are plain one-word names, so their field names are the
        /// word with a capital first letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kfindtypeinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kfindtypeinfo");
        /// <summary>
        /// This is the "vbsld-" form of "tvbsld-vbtypelib" above. Its "wrap-" form appears further
        /// down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldVbtypelib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-vbtypelib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getvar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getvar");
        /// <summary>
        /// "gettypeinfo" is a separate entry from "get-typeinfo-from-complete-name",
        /// "getvbtypeinfo" and "kfindtypeinfo" elsewhere. The hyphenated and run-together spellings
        /// give different field names, such as Gettypeinfo and GetTypeinfoFromCompleteName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gettypeinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypeinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getnumvars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getnumvars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldCvarinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-cvarinfo");
        /// <summary>
        /// "findvar" joins "findmethod", "findpropertyput", "findpropertyputref" and "findglobal"
        /// as the run-together "find..." names. Each is a separate entry.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Findvar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("findvar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldCvardefsinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-cvardefsinfo");
        /// <summary>
        /// "the-type" is distinct from "type-info", "type-lib" and the "*typekind-...*" entries at
        /// the end. Each is its own symbol name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getruntimeclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getruntimeclass");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getmapstypelibs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmapstypelibs");
        /// <summary>
        /// "proxy", "get-proxy" and "the-proxy" further down are three separate strings, and each
        /// has its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Proxy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("proxy");
        /// <summary>
        /// "vbsld-cvbproject" has "new-", plain and "wrap-" forms on these three lines, while
        /// "tvbsld-cvbproject" sits in the first group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVbsldCvbproject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-vbsld-cvbproject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldCvbproject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-cvbproject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldCvbproject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-cvbproject");
        /// <summary>
        /// This entry starts the "rsobjects-" group, which mixes plain, "new-" and "wrap-" forms
        /// for crsprojectinfo, crsobject, globals and cobject. Not every base name has all three
        /// forms: "rsobjects-crsprojectinfo" has no "new-" entry.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsobjectsCrsprojectinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rsobjects-crsprojectinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getsimpobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getsimpobject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapRsobjectsCrsobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-rsobjects-crsobject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsobjectsCrsobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rsobjects-crsobject");
        /// <summary>
        /// The "new-rsobjects-crsobject" entry pairs with the "wrap-" and plain forms on the two
        /// lines above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRsobjectsCrsobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rsobjects-crsobject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapRsobjectsCrsprojectinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-rsobjects-crsprojectinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getproject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
        /// <summary>
        /// The globals family is listed wrap, plain, new, which is the order getSymbol is called
        /// for it during type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapRsobjectsGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-rsobjects-globals");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsobjectsGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rsobjects-globals");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRsobjectsGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rsobjects-globals");
        /// <summary>
        /// The cobject family in the "rsobjects-" group follows the same wrap, plain, new order as
        /// globals above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapRsobjectsCobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-rsobjects-cobject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsobjectsCobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rsobjects-cobject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRsobjectsCobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rsobjects-cobject");
        /// <summary>
        /// "isaxcontrol" shares the "ax" part with "isolecolorfromax" and "isvariantfromax" above,
        /// but it is a separate name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Isaxcontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isaxcontrol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getextends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getextends");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getevents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getevents");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kgetalias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetalias");
        /// <summary>
        /// This is the "wrap-" form of "vbsld-celemdesc", which appears above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldCelemdesc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-celemdesc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getaliastype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getaliastype");
        /// <summary>
        /// "wrap-vbsld-cvardefsinfo" pairs with "vbsld-cvardefsinfo" above. "getvars" on the next
        /// line is separate from "getvar" and "getnumvars".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldCvardefsinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-cvardefsinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getvars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getvars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getdispatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdispatch");
        /// <summary>
        /// "wrap-vbsld-cinterfaceinfo" pairs with "vbsld-cinterfaceinfo" above. The interface info
        /// family has no "new-" entry.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldCinterfaceinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-cinterfaceinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getmethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getmethods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gettypelib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypelib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gettypekind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypekind");
        /// <summary>
        /// The three "kget...name" entries here are separate from "kgetclassname" above and from
        /// "getname" and "name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kgetmanagedname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetmanagedname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kgetinterfacename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetinterfacename");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kgetname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kgetname");
        /// <summary>
        /// "get-proxy" keeps its hyphen, so its field is GetProxy. Proxy and TheProxy hold the
        /// related but distinct strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProxy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-proxy");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ptypeinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ptypeinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheProxy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-proxy");
        /// <summary>
        /// The "vbsld-vbtypeinfo" family is plain and "new-" here, with its "wrap-" form a few
        /// lines further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldVbtypeinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-vbtypeinfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewVbsldVbtypeinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-vbsld-vbtypeinfo");
        /// <summary>
        /// "vbsld-cruntimeclass" and its "wrap-" form on the next line pair with
        /// "tvbsld-cruntimeclass" in the first group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldCruntimeclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-cruntimeclass");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldCruntimeclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-cruntimeclass");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldCobject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-cobject");
        /// <summary>
        /// "findglobal" is a run-together name, separate from the "rsobjects-globals" entries
        /// above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Findglobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("findglobal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldVbtypelib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-vbtypelib");
        /// <summary>
        /// "searchforvblib" and "strtype" are run-together names, so their fields only capitalise
        /// the first letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Searchforvblib = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("searchforvblib");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Strtype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strtype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldVbtypeinfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-vbtypeinfo");
        /// <summary>
        /// "getfirstvbtype" is separate from "getvbtypeinfo" above, even though both contain
        /// "vbtype".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getfirstvbtype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getfirstvbtype");
        /// <summary>
        /// The string is "null?" with a trailing question mark that the field name Null does not
        /// show. Code that compares symbol names as text must use "null?", not "null".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Null = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        /// <summary>
        /// "the-instance" is the last of the "the-" names in the list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-instance");
        /// <summary>
        /// The "vbsld-ctypelibmanager" family has plain and "wrap-" forms only.
        /// "get-type-lib-manager" and "tvbsld-ctypelibmanager" above are separate names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbsldCtypelibmanager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbsld-ctypelibmanager");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapVbsldCtypelibmanager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-vbsld-ctypelibmanager");
        /// <summary>
        /// The four "varkind-var-..." names form one group, each with its own getSymbol call. Their
        /// strings have no asterisks, unlike the "*invoke-...*" and "*typekind-...*" groups below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarkindVarDispatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("varkind-var-dispatch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarkindVarConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("varkind-var-const");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarkindVarStatic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("varkind-var-static");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarkindVarPerinstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("varkind-var-perinstance");
        /// <summary>
        /// The "*invoke-...*" names carry asterisks in the string but not in the field name. For
        /// example, "*invoke-property-putref*" gives InvokePropertyPutref.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvokePropertyPutref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*invoke-property-putref*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvokePropertyPut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*invoke-property-put*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvokePropertyGet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*invoke-property-get*");
        /// <summary>
        /// "*invoke-func*" is the last of the four invoke names. Nothing here gives them numeric
        /// values: each field holds only the symbol for its name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvokeFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*invoke-func*");
        /// <summary>
        /// The "*typekind-tkind-...*" group starts here with the "max" name and ends with "enum".
        /// The order only affects the sequence of getSymbol calls, because each field is a symbol
        /// and not a number.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypekindTkindMax = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-max*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypekindTkindUnion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-union*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypekindTkindAlias = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-alias*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypekindTkindCoclass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-coclass*");
        /// <summary>
        /// "*typekind-tkind-dispatch*" is separate from "varkind-var-dispatch" and "getdispatch"
        /// above, even though all three end in "dispatch".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypekindTkindDispatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-dispatch*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypekindTkindInterface = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-interface*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypekindTkindModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-module*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypekindTkindRecord = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-record*");
        /// <summary>
        /// This is the last of the 170 initializers, so its getSymbol call is the final step of
        /// type initialization. Only after it completes can any field of the class be read.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypekindTkindEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typekind-tkind-enum*");
    }
}
