/*
 * Holds shared values for a VB upgrade map: a block of Compound slots that start empty, and a set
 * of StringAtom constants. The constants name OLE command IDs, OLE command-execution options, the
 * WebBrowserReadyState and WebBrowserEncryptionLevel enums and their members, and several
 * upper-case keys such as TYPEMAPS and INHERITANCE. Every member is static, so callers read and
 * write them through the type rather than through an instance. Field initializers build the atoms
 * when the type is first used, but no code here ever fills the Compound slots, so their content
 * depends entirely on other code assigning them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_PMFDNEJE_drarovel
{


    /// <summary>
    /// The attribute lets instances be serialized, but static fields belong to the type rather than
    /// to any object, so a serialized instance carries none of the atoms or compounds declared
    /// below.
    /// </summary>
    [Serializable()]
	public class xxxxx 
	{
		/// <summary>
		/// The constructor does nothing, and the class has no instance fields, so creating an
		/// instance neither builds nor resets any shared value; those come only from the static
		/// field initializers.
		/// </summary>
		public xxxxx ()
		{
		}
		/// <summary>
		/// Each Compound field starts as null and nothing in this class assigns it, so code reading
		/// any of these slots has to cope with null until other code has stored a compound there.
		/// </summary>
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
		/// From here each StringAtom wraps one fixed text and is created once by its initializer,
		/// so every reader of a given field gets the same atom object. This first run holds
		/// OLECMDID command identifier names, ordered from OLECMDID_ZOOM down to
		/// OLECMDID_ALLOWUILESSSAVEAS in descending alphabetical order, so a new name belongs at
		/// its sorted position.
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
		/// The four OLECMDEXECOPT execution-option names follow the same descending alphabetical
		/// order as the command names above, running from SHOWHELP down to DODEFAULT.
		/// </summary>
		public static StringAtom m208 = new StringAtom("OLECMDEXECOPT_SHOWHELP");
		public static StringAtom z1203 = new StringAtom("OLECMDEXECOPT_PROMPTUSER");
		public static StringAtom m198 = new StringAtom("OLECMDEXECOPT_DONTPROMPTUSER");
		public static StringAtom z1193 = new StringAtom("OLECMDEXECOPT_DODEFAULT");
		/// <summary>
		/// These are fully qualified member names of System.Windows.Forms.WebBrowserReadyState,
		/// each written as type name, dot, member name, and listed from Complete back to
		/// Uninitialized.
		/// </summary>
		public static StringAtom m154 = new StringAtom("System.Windows.Forms.WebBrowserReadyState.Complete");
		public static StringAtom z1149 = new StringAtom("System.Windows.Forms.WebBrowserReadyState.Interactive");
		public static StringAtom m144 = new StringAtom("System.Windows.Forms.WebBrowserReadyState.Loaded");
		public static StringAtom z1139 = new StringAtom("System.Windows.Forms.WebBrowserReadyState.Loading");
		public static StringAtom m134 = new StringAtom("System.Windows.Forms.WebBrowserReadyState.Uninitialized");
		/// <summary>
		/// This atom holds the bare type name of the ready-state enum with no member suffix, so its
		/// text is a prefix of each member atom above; a plain prefix test would match the type and
		/// every member alike.
		/// </summary>
		public static StringAtom m124 = new StringAtom("System.Windows.Forms.WebBrowserReadyState");
		/// <summary>
		/// These are fully qualified WebBrowserEncryptionLevel member names; unlike the command
		/// names, they follow neither alphabetical order nor any shown order, so each must be found
		/// by its exact text.
		/// </summary>
		public static StringAtom z185 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit128");
		public static StringAtom m80 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Fortezza");
		public static StringAtom z175 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit56");
		public static StringAtom m70 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit40");
		public static StringAtom z165 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Unknown");
		public static StringAtom m60 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Mixed");
		public static StringAtom z155 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Insecure");
		/// <summary>
		/// The remaining atoms are plain keys rather than qualified .NET names: TYPEMAPS,
		/// INHERITANCE and ACTIVEXTOINTRINSIC are single upper-case words, while the next atom is
		/// an identifier with a leading underscore.
		/// </summary>
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		/// <summary>
		/// This bare type name of the encryption-level enum sits apart from its member atoms, just
		/// as m124 does for the ready-state enum, and likewise forms a prefix of every member name.
		/// </summary>
		public static StringAtom m42 = new StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
