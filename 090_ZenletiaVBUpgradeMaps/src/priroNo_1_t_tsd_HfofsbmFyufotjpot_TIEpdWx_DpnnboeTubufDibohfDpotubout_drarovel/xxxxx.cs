/*
 * Holds named values as public static fields of one serializable class and has no methods besides
 * an empty constructor. Its text atoms are built from string literals when the type is
 * initialized. They cover OLE and shell command constant names, the fully qualified Windows Forms
 * WebBrowserReadyState and WebBrowserEncryptionLevel enums with their members, and a few
 * upper-case keywords. Every Compound field starts as null, and nothing here links a compound to
 * an atom or assigns one later. The fields share state only in being static and writable, so one
 * assignment is seen by every user of the type in the process.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_DpnnboeTubufDibohfDpotubout_drarovel {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;

    /// <summary>
    /// Serialization of this kind stores instance fields, and the class declares none. A serialized
    /// instance therefore carries none of the atoms or compounds below, whose values live only in
    /// the type's statics of the running process.
    /// </summary>
    [Serializable]
    public class xxxxx {
        /// <summary>
        /// The constructor sets no state. Everything below is static, reached through the class
        /// name and shared however many instances are created.
        /// </summary>
        public xxxxx() {
        }

        /// <summary>
        /// The Compound slots are public, static and not readonly, and each begins as null. This
        /// class never assigns them another value, so a reader must check for null before using
        /// one. An assignment from elsewhere replaces the value for the whole process, not for one
        /// instance.
        /// </summary>
        public static Compound m670 = null;
        public static Compound z1665 = null;
        public static Compound m660 = null;
        public static Compound z1621 = null;
        public static Compound m616 = null;
        public static Compound z1611 = null;
        public static Compound m606 = null;
        public static Compound z1601 = null;
        public static Compound m596 = null;
        public static Compound z1557 = null;
        public static Compound m552 = null;
        public static Compound z1547 = null;
        public static Compound m542 = null;
        public static Compound z1503 = null;
        public static Compound m498 = null;
        public static Compound z1493 = null;
        public static Compound m488 = null;
        public static Compound z1483 = null;
        public static Compound m478 = null;
        public static Compound z1473 = null;
        public static Compound m468 = null;
        public static Compound z1463 = null;
        public static Compound m458 = null;
        public static Compound z1453 = null;
        public static Compound m448 = null;
        public static Compound z1443 = null;
        public static Compound m438 = null;
        public static Compound z1433 = null;
        public static Compound m428 = null;
        public static Compound z1423 = null;
        public static Compound m418 = null;
        public static Compound z1413 = null;
        public static Compound m408 = null;
        public static Compound z1403 = null;
        public static Compound m398 = null;
        public static Compound z1393 = null;
        public static Compound m388 = null;
        public static Compound z1383 = null;
        public static Compound m378 = null;
        public static Compound z1373 = null;
        public static Compound m368 = null;
        public static Compound z1363 = null;
        public static Compound m358 = null;
        public static Compound z1353 = null;
        public static Compound m348 = null;
        public static Compound z1343 = null;
        public static Compound m338 = null;
        public static Compound z1333 = null;
        public static Compound m328 = null;
        public static Compound z1323 = null;
        public static Compound m318 = null;
        public static Compound z1313 = null;
        public static Compound m308 = null;
        public static Compound z1303 = null;
        public static Compound m298 = null;
        public static Compound z1293 = null;
        public static Compound m288 = null;
        public static Compound z1283 = null;
        public static Compound m278 = null;
        public static Compound z1273 = null;
        public static Compound m268 = null;
        public static Compound z1263 = null;
        public static Compound m258 = null;
        public static Compound z1253 = null;
        public static Compound m248 = null;
        public static Compound z1209 = null;
        public static Compound m204 = null;
        public static Compound z1199 = null;
        public static Compound m194 = null;
        public static Compound z1155 = null;
        public static Compound m150 = null;
        public static Compound z1145 = null;
        public static Compound m140 = null;
        public static Compound z1135 = null;
        public static Compound z1129 = null;
        public static Compound z1127 = null;
        public static Compound z1125 = null;
        public static Compound m86 = null;
        public static Compound z181 = null;
        public static Compound m76 = null;
        public static Compound z171 = null;
        public static Compound m66 = null;
        public static Compound z161 = null;
        public static Compound m56 = null;
        public static Compound m50 = null;
        public static Compound z147 = null;
        public static Compound z143 = null;

        /// <summary>
        /// The atoms are created once, in declaration order, during type initialization. They are
        /// not readonly, so reassigning one changes it for every later reader. The first three are
        /// the CSC_ names for navigate back, navigate forward and update commands.
        /// </summary>
        public static StringAtom z1669 = new StringAtom("CSC_NAVIGATEBACK");
        public static StringAtom m664 = new StringAtom("CSC_NAVIGATEFORWARD");
        public static StringAtom z1659 = new StringAtom("CSC_UPDATECOMMANDS");
        /// <summary>
        /// The six OLECMDF_ command-status flag names run from DEFHIDEONCTXTMENU down to SUPPORTED,
        /// and no member of that OLE flag set is left out.
        /// </summary>
        public static StringAtom m620 = new StringAtom("OLECMDF_DEFHIDEONCTXTMENU");
        public static StringAtom z1615 = new StringAtom("OLECMDF_INVISIBLE");
        public static StringAtom m610 = new StringAtom("OLECMDF_NINCHED");
        public static StringAtom z1605 = new StringAtom("OLECMDF_LATCHED");
        public static StringAtom m600 = new StringAtom("OLECMDF_ENABLED");
        public static StringAtom z1595 = new StringAtom("OLECMDF_SUPPORTED");
        /// <summary>
        /// The four SWC_ shell-window class names follow, each spelled exactly as the constant,
        /// with the digit-led 3RDPARTY kept as written.
        /// </summary>
        public static StringAtom m556 = new StringAtom("SWC_CALLBACK");
        public static StringAtom z1551 = new StringAtom("SWC_3RDPARTY");
        public static StringAtom m546 = new StringAtom("SWC_BROWSER");
        public static StringAtom z1541 = new StringAtom("SWC_EXPLORER");
        /// <summary>
        /// The OLECMDID_ command names run in strict reverse alphabetical order from ZOOM to
        /// ALLOWUILESSSAVEAS, so a longer name sorts ahead of its prefix, as STOPDOWNLOAD before
        /// STOP and PRINTPREVIEW2 before PRINTPREVIEW. Keeping that order makes a missing or
        /// duplicated name easy to spot when the list is edited.
        /// </summary>
        public static StringAtom m502 = new StringAtom("OLECMDID_ZOOM");
        public static StringAtom z1497 = new StringAtom("OLECMDID_UPDATEPAGESTATUS");
        public static StringAtom m492 = new StringAtom("OLECMDID_UPDATECOMMANDS");
        public static StringAtom z1487 = new StringAtom("OLECMDID_UNDO");
        public static StringAtom m482 = new StringAtom("OLECMDID_STOPDOWNLOAD");
        public static StringAtom z1477 = new StringAtom("OLECMDID_STOP");
        public static StringAtom m472 = new StringAtom("OLECMDID_SPELL");
        public static StringAtom z1467 = new StringAtom("OLECMDID_SHOWSCRIPTERROR");
        public static StringAtom m462 = new StringAtom("OLECMDID_SHOWPRINT");
        public static StringAtom z1457 = new StringAtom("OLECMDID_SHOWPAGESETUP");
        public static StringAtom m452 = new StringAtom("OLECMDID_SHOWMESSAGE");
        public static StringAtom z1447 = new StringAtom("OLECMDID_SHOWFIND");
        public static StringAtom m442 = new StringAtom("OLECMDID_SETTITLE");
        public static StringAtom z1437 = new StringAtom("OLECMDID_SETPROGRESSTEXT");
        public static StringAtom m432 = new StringAtom("OLECMDID_SETPROGRESSPOS");
        public static StringAtom z1427 = new StringAtom("OLECMDID_SETPROGRESSMAX");
        public static StringAtom m422 = new StringAtom("OLECMDID_SETPRINTTEMPLATE");
        public static StringAtom z1417 = new StringAtom("OLECMDID_SETDOWNLOADSTATE");
        public static StringAtom m412 = new StringAtom("OLECMDID_SELECTALL");
        public static StringAtom z1407 = new StringAtom("OLECMDID_SAVECOPYAS");
        public static StringAtom m402 = new StringAtom("OLECMDID_SAVEAS");
        public static StringAtom z1397 = new StringAtom("OLECMDID_SAVE");
        public static StringAtom m392 = new StringAtom("OLECMDID_REFRESH");
        public static StringAtom z1387 = new StringAtom("OLECMDID_REDO");
        public static StringAtom m382 = new StringAtom("OLECMDID_PROPERTYBAG2");
        public static StringAtom z1377 = new StringAtom("OLECMDID_PROPERTIES");
        public static StringAtom m372 = new StringAtom("OLECMDID_PRINTPREVIEW2");
        public static StringAtom z1367 = new StringAtom("OLECMDID_PRINTPREVIEW");
        public static StringAtom m362 = new StringAtom("OLECMDID_PRINT2");
        public static StringAtom z1357 = new StringAtom("OLECMDID_PRINT");
        public static StringAtom m352 = new StringAtom("OLECMDID_PREREFRESH");
        public static StringAtom z1347 = new StringAtom("OLECMDID_PASTESPECIAL");
        public static StringAtom m342 = new StringAtom("OLECMDID_PASTE");
        public static StringAtom z1337 = new StringAtom("OLECMDID_PAGESETUP");
        public static StringAtom m332 = new StringAtom("OLECMDID_OPEN");
        public static StringAtom z1327 = new StringAtom("OLECMDID_ONUNLOAD");
        public static StringAtom m322 = new StringAtom("OLECMDID_ONTOOLBARACTIVATED");
        public static StringAtom z1317 = new StringAtom("OLECMDID_NEW");
        public static StringAtom m312 = new StringAtom("OLECMDID_HTTPEQUIV_DONE");
        public static StringAtom z1307 = new StringAtom("OLECMDID_HTTPEQUIV");
        public static StringAtom m302 = new StringAtom("OLECMDID_HIDETOOLBARS");
        public static StringAtom z1297 = new StringAtom("OLECMDID_GETZOOMRANGE");
        public static StringAtom m292 = new StringAtom("OLECMDID_GETPRINTTEMPLATE");
        public static StringAtom z1287 = new StringAtom("OLECMDID_FIND");
        public static StringAtom m282 = new StringAtom("OLECMDID_ENABLE_INTERACTION");
        public static StringAtom z1277 = new StringAtom("OLECMDID_DONTDOWNLOADCSS");
        public static StringAtom m272 = new StringAtom("OLECMDID_DELETE");
        public static StringAtom z1267 = new StringAtom("OLECMDID_CUT");
        public static StringAtom m262 = new StringAtom("OLECMDID_COPY");
        public static StringAtom z1257 = new StringAtom("OLECMDID_CLOSE");
        public static StringAtom m252 = new StringAtom("OLECMDID_CLEARSELECTION");
        public static StringAtom z1247 = new StringAtom("OLECMDID_ALLOWUILESSSAVEAS");
        /// <summary>
        /// All four OLECMDEXECOPT_ execution options appear, again in reverse alphabetical order
        /// from SHOWHELP to DODEFAULT.
        /// </summary>
        public static StringAtom m208 = new StringAtom("OLECMDEXECOPT_SHOWHELP");
        public static StringAtom z1203 = new StringAtom("OLECMDEXECOPT_PROMPTUSER");
        public static StringAtom m198 = new StringAtom("OLECMDEXECOPT_DONTPROMPTUSER");
        public static StringAtom z1193 = new StringAtom("OLECMDEXECOPT_DODEFAULT");
        /// <summary>
        /// Each WebBrowserReadyState member name is fully qualified with namespace and enum type. A
        /// single string therefore names one member without depending on any import. The five
        /// strings cover every state of the enum, from Uninitialized through Complete.
        /// </summary>
        public static StringAtom m154 = new StringAtom("System.Windows.Forms.WebBrowserReadyState.Complete");
        public static StringAtom z1149 = new StringAtom("System.Windows.Forms.WebBrowserReadyState.Interactive");
        public static StringAtom m144 = new StringAtom("System.Windows.Forms.WebBrowserReadyState.Loaded");
        public static StringAtom z1139 = new StringAtom("System.Windows.Forms.WebBrowserReadyState.Loading");
        public static StringAtom m134 = new StringAtom("System.Windows.Forms.WebBrowserReadyState.Uninitialized");
        /// <summary>
        /// This is the bare enum type name, with no member suffix. For example, the Loading atom
        /// above is this exact text followed by ".Loading", so the type and each of its states
        /// exist as separate atoms.
        /// </summary>
        public static StringAtom m124 = new StringAtom("System.Windows.Forms.WebBrowserReadyState");
        /// <summary>
        /// These are the encryption-level member names. Their spelling, including Unknown and
        /// Insecure, must match the Windows Forms enum exactly, or the rewritten code will not
        /// compile.
        /// </summary>
        public static StringAtom z185 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit128");
        /// <summary>
        /// Together with Bit128 above and Insecure below, these seven strings cover every member of
        /// the encryption-level enum, listed in no alphabetical or numeric order.
        /// </summary>
        public static StringAtom m80 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Fortezza");
        public static StringAtom z175 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit56");
        public static StringAtom m70 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit40");
        public static StringAtom z165 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Unknown");
        public static StringAtom m60 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Mixed");
        public static StringAtom z155 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Insecure");
        /// <summary>
        /// Unlike the enum names above, the upper-case keyword atoms here and below carry no
        /// namespace or dots.
        /// </summary>
        public static StringAtom m48 = new StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading underscore and the mixed case of this name are part of the literal and are
        /// kept exactly as written.
        /// </summary>
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m44 = new StringAtom("INHERITANCE");
        /// <summary>
        /// This is the encryption-level enum type name on its own. Each member string listed
        /// earlier is this text followed by a dot and the member, for example ".Bit40".
        /// </summary>
        public static StringAtom m42 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel");
        /// <summary>
        /// The last keyword atom is the same kind of bare upper-case word as TYPEMAPS and
        /// INHERITANCE, with no namespace.
        /// </summary>
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
