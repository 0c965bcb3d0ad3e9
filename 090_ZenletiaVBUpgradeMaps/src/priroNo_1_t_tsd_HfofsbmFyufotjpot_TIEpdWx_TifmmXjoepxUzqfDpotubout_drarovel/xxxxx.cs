/*
 * Holds a shared table of parser atoms and compound slots as public static fields of one
 * serializable class, with no methods and no instance state. String atoms are built eagerly from
 * literals: texts beginning SWC_, OLE command identifiers and execution options, fully qualified
 * names of the Windows Forms WebBrowserReadyState and WebBrowserEncryptionLevel enum members and
 * types, a few marker words, and one empty text. Every Compound field begins null, and this class
 * never assigns one, so code that reads a slot must handle null until something writes it. Because
 * every field is static, all callers in the process share one copy, and a reassignment by any
 * caller is seen by all of them.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TifmmXjoepxUzqfDpotubout_drarovel {
    /// <summary>
    /// The attribute marks instances as serializable, but serializing an object covers only its
    /// instance fields. Every field here is static, so a serialized instance carries none of these
    /// atoms or compounds, and their values exist only in the running process.
    /// </summary>
    [System.Serializable()]
    public class xxxxx {
        /// <summary>
        /// Each Compound field is a public static slot that starts as null, and nothing in this
        /// class builds a compound or writes to one. Dereferencing a slot before it has been
        /// assigned throws a NullReferenceException. The type is written fully qualified on every
        /// line because the file has no using directives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1557 = null;
        /// <summary>
        /// z1547 and m552 share one declaration and have no initializer, yet both still start as
        /// null, because static fields of a reference type default to null. They behave exactly
        /// like the explicitly nulled fields around them. An initializer added at the end of this
        /// line would apply only to m552.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1547, m552;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1503 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m488 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1483 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m478 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1473 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m468 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m458 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1453 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m448 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1443 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m438 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1433 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m428 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1423 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m418 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1413 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m408 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1403 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m398 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1393 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m388 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1383 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m378 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1373 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m368 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m358 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1353 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m348 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1343 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1333 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m328 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1323 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m318 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1313 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m308 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1303 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m298 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1293 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m288 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1283 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m278 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1273 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m248 = null;
        /// <summary>
        /// Within each letter prefix, the slots are declared in descending order of their numeric
        /// suffixes. Reordering these lines changes nothing at runtime, because a null initializer
        /// has no side effects and no slot depends on another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1209 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m204 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1199 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m194 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1155 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m150 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1145 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m140 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1129 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
        /// <summary>
        /// z143 is the last compound slot; the fields from the next line on are StringAtom
        /// instances. None of the atom initializers reads a compound slot, so the two groups do not
        /// depend on each other while the type initializes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        /// <summary>
        /// Unlike the compound slots, the atoms are created with new when the class is initialized.
        /// Static initializers run once, in the order written, so every reader shares the same
        /// StringAtom object for a given field rather than getting a fresh one per use. If a
        /// StringAtom constructor threw here, the type initializer would fail and the class would
        /// stay unusable for the rest of the process.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m556 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SWC_CALLBACK");
        /// <summary>
        /// The four SWC_ texts are plain upper-case identifiers with no namespace or type prefix,
        /// in the same form as the OLECMDID_ and OLECMDEXECOPT_ texts below and unlike the fully
        /// qualified enum-member texts further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SWC_3RDPARTY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m546 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SWC_BROWSER");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1541 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SWC_EXPLORER");
        /// <summary>
        /// The OLECMDID_ texts run in descending alphabetical order from ZOOM down to
        /// ALLOWUILESSSAVEAS. A longer name comes before its own prefix, as STOPDOWNLOAD before
        /// STOP, and PROPERTYBAG2 comes before PROPERTIES because Y sorts after I.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_ZOOM");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_UPDATEPAGESTATUS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_UPDATECOMMANDS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_UNDO");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_STOPDOWNLOAD");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1477 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_STOP");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SPELL");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1467 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SHOWSCRIPTERROR");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SHOWPRINT");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SHOWPAGESETUP");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SHOWMESSAGE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SHOWFIND");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m442 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETTITLE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1437 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETPROGRESSTEXT");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETPROGRESSPOS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETPROGRESSMAX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETPRINTTEMPLATE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SETDOWNLOADSTATE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SELECTALL");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1407 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SAVECOPYAS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m402 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SAVEAS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_SAVE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m392 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_REFRESH");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_REDO");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m382 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PROPERTYBAG2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PROPERTIES");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PRINTPREVIEW2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PRINTPREVIEW");
        /// <summary>
        /// PRINT2 and PRINT, like PRINTPREVIEW2 and PRINTPREVIEW, are separate atoms with separate
        /// texts. Nothing in this class links a numbered name to its base name, so renaming one
        /// literal leaves the other untouched.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PRINT2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1357 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PRINT");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m352 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PREREFRESH");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1347 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PASTESPECIAL");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m342 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PASTE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_PAGESETUP");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m332 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_OPEN");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_ONUNLOAD");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m322 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_ONTOOLBARACTIVATED");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_NEW");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_HTTPEQUIV_DONE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1307 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_HTTPEQUIV");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m302 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_HIDETOOLBARS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_GETZOOMRANGE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m292 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_GETPRINTTEMPLATE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_FIND");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_ENABLE_INTERACTION");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_DONTDOWNLOADCSS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_DELETE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_CUT");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_COPY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_CLOSE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_CLEARSELECTION");
        /// <summary>
        /// ALLOWUILESSSAVEAS closes the OLECMDID_ run. Each literal becomes the atom's text exactly
        /// as written, run-together words included, so editing a literal changes that text for
        /// every reader of the field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDID_ALLOWUILESSSAVEAS");
        /// <summary>
        /// The four OLECMDEXECOPT_ texts are SHOWHELP, PROMPTUSER, DONTPROMPTUSER and DODEFAULT,
        /// the four values of the OLE command execution option set. Like the OLECMDID_ run, they
        /// are listed in descending alphabetical order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m208 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_SHOWHELP");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_PROMPTUSER");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m198 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_DONTPROMPTUSER");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLECMDEXECOPT_DODEFAULT");
        /// <summary>
        /// The ready-state texts carry the namespace and enum type in full before the member name.
        /// Complete, Interactive, Loaded, Loading and Uninitialized are all five members of that
        /// Windows Forms enum, listed from the highest underlying value, Complete at 4, down to
        /// Uninitialized at 0. They are held only as text, so this file needs no reference to the
        /// Windows Forms assembly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Complete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1149 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Interactive");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Loaded");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1139 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Loading");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Uninitialized");
        /// <summary>
        /// m124 holds the enum type name alone, with no member part. It equals the shared prefix of
        /// the five ready-state texts above it, minus the final dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState");
        /// <summary>
        /// These seven texts name all members of System.Windows.Forms.WebBrowserEncryptionLevel.
        /// They are not alphabetical; they run from the highest underlying value to the lowest,
        /// Bit128 at 6, Fortezza at 5, Bit56 at 4, and so on down to Insecure at 0, which matches
        /// the order of the ready-state texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit128");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Fortezza");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit56");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit40");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Unknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Mixed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Insecure");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are bare upper-case words with no dot or
        /// prefix, and _VbControlExtender_Intrinsic begins with an underscore. Each is one more
        /// shared atom built from its literal, and nothing in this class gives it any further
        /// meaning.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// m42 is the bare type name for the encryption-level texts, the counterpart of m124 for
        /// the ready-state texts. It sits among the marker words rather than beside its members,
        /// but declaration order only decides when each atom is constructed, not how it is reached.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// m6 is built from an empty literal, so its text has length zero. Because it is created
        /// with new, it is a distinct object, and any code that compares atoms by reference will
        /// not see it as the same as another atom made from an empty string elsewhere.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
