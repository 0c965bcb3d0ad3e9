/*
 * Holds a fixed set of s-expression atoms and a set of Compound slots as public static fields of
 * the partial class xxxxx. Every Compound field here starts null, while each StringAtom,
 * IntegerAtom and CharacterAtom field is built once from a literal when the class's static fields
 * are initialized. The string literals name ASP intrinsic objects and their members, System.Web,
 * System.Drawing and Microsoft.VisualBasic types and functions, VB6 control and constant names,
 * and enum members such as MsgBoxStyle, DialogResult and VariantType values. No initializer reads
 * another field, so the order of the initializers does not change any value. Because the fields
 * are static, the [Serializable] attribute on the class does not put them into a serialized
 * instance.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public partial class xxxxx
	{
        /// <summary>
        /// Starts null, like every Compound field declared in this file; none of the initializers
        /// here assigns one. The fields are public and not readonly, so any code can store a
        /// Compound in them, and every reader of the class then sees that reference. A reader that
        /// runs before anything stores a value gets null, so code must not dereference these slots
        /// on the assumption that they were filled.
        /// </summary>
        public static Compound m5660 = null;
        public static Compound m5652 = null;
        public static Compound z15627 = null;
        public static Compound z15581 = null;
        public static Compound m5580 = null;
        public static Compound z15575 = null;
        public static Compound m5570 = null;
        public static Compound z15565 = null;
        public static Compound m5560 = null;
        public static Compound z15555 = null;
        public static Compound m5550 = null;
        public static Compound z15549 = null;
        public static Compound z15485 = null;
        public static Compound m5480 = null;
        public static Compound z15475 = null;
        public static Compound z15417 = null;
        public static Compound m5410 = null;
        public static Compound z15371 = null;
        public static Compound m5364 = null;
        public static Compound z15355 = null;
        public static Compound m5350 = null;
        public static Compound z15345 = null;
        public static Compound m5340 = null;
        public static Compound z15335 = null;
        public static Compound z15301 = null;
        public static Compound z15271 = null;
        public static Compound z15239 = null;
        public static Compound z15203 = null;
        public static Compound m5150 = null;
        public static Compound z15145 = null;
        public static Compound m5140 = null;
        public static Compound z15135 = null;
        public static Compound m5134 = null;
        public static Compound m5132 = null;
        public static Compound z15109 = null;
        public static Compound m5100 = null;
        public static Compound z15095 = null;
        public static Compound z15087 = null;
        public static Compound m5082 = null;
        public static Compound z15077 = null;
        public static Compound m5072 = null;
        public static Compound z15063 = null;
        public static Compound m5054 = null;
        public static Compound m5038 = null;
        public static Compound z15033 = null;
        public static Compound m5028 = null;
        public static Compound z15019 = null;
        public static Compound m5016 = null;
        public static Compound z14983 = null;
        public static Compound m4982 = null;
        public static Compound z14977 = null;
        public static Compound m4948 = null;
        public static Compound m4932 = null;
        public static Compound m4888 = null;
        public static Compound z14887 = null;
        public static Compound z14821 = null;
        public static Compound m4820 = null;
        public static Compound m4786 = null;
        public static Compound z14785 = null;
        public static Compound z14757 = null;
        public static Compound m4712 = null;
        public static Compound z14711 = null;
        public static Compound m4678 = null;
        public static Compound z14613 = null;
        public static Compound z14561 = null;
        public static Compound z14553 = null;
        public static Compound m4548 = null;
        public static Compound z14543 = null;
        public static Compound m4538 = null;
        public static Compound z14533 = null;
        public static Compound m4532 = null;
        public static Compound m4520 = null;
        public static Compound m4518 = null;
        public static Compound m4486 = null;
        public static Compound z14485 = null;
        public static Compound z14471 = null;
        public static Compound z14469 = null;
        public static Compound z14467 = null;
        public static Compound z14431 = null;
        public static Compound m4430 = null;
        public static Compound z14425 = null;
        public static Compound m4420 = null;
        public static Compound z14415 = null;
        public static Compound z14403 = null;
        public static Compound m4384 = null;
        public static Compound z14379 = null;
        public static Compound z14377 = null;
        public static Compound m4372 = null;
        public static Compound m4324 = null;
        public static Compound m4322 = null;
        public static Compound z14317 = null;
        public static Compound m4314 = null;
        public static Compound z14261 = null;
        public static Compound m4258 = null;
        public static Compound m4254 = null;
        public static Compound m4252 = null;
        public static Compound z14237 = null;
        public static Compound z14197 = null;
        public static Compound z14185 = null;
        public static Compound z14173 = null;
        public static Compound z14161 = null;
        public static Compound z14133 = null;
        public static Compound z14123 = null;
        public static Compound z14121 = null;
        public static Compound m4110 = null;
        public static Compound z14101 = null;
        public static Compound m4096 = null;
        public static Compound z14083 = null;
        public static Compound m4074 = null;
        public static Compound z14073 = null;
        public static Compound m4068 = null;
        public static Compound z14039 = null;
        public static Compound m4010 = null;
        public static Compound m3940 = null;
        public static Compound m3936 = null;
        public static Compound z13925 = null;
        public static Compound z13923 = null;
        public static Compound z13921 = null;
        public static Compound z13829 = null;
        public static Compound z13827 = null;
        public static Compound z13801 = null;
        public static Compound m3770 = null;
        public static Compound m3744 = null;
        public static Compound z13715 = null;
        public static Compound z13691 = null;
        public static Compound m3620 = null;
        public static Compound z13617 = null;
        public static Compound z13591 = null;
        public static Compound m3564 = null;
        public static Compound z13563 = null;
        public static Compound m3556 = null;
        public static Compound z13553 = null;
        public static Compound z13491 = null;
        public static Compound m3490 = null;
        public static Compound m3468 = null;
        public static Compound m3450 = null;
        public static Compound z13441 = null;
        public static Compound z13437 = null;
        public static Compound m3388 = null;
        public static Compound m3374 = null;
        public static Compound m3372 = null;
        public static Compound z13361 = null;
        public static Compound m3312 = null;
        public static Compound m3206 = null;
        public static Compound m3204 = null;
        public static Compound z13201 = null;
        public static Compound z13145 = null;
        public static Compound m3026 = null;
        public static Compound m3022 = null;
        public static Compound z13017 = null;
        public static Compound m2962 = null;
        public static Compound m2936 = null;
        public static Compound m2896 = null;
        public static Compound z12891 = null;
        public static Compound z12889 = null;
        public static Compound z12871 = null;
        public static Compound z12839 = null;
        public static Compound z12809 = null;
        public static Compound z12807 = null;
        public static Compound z12709 = null;
        public static Compound m2704 = null;
        public static Compound z12665 = null;
        public static Compound m2650 = null;
        public static Compound z12585 = null;
        public static Compound z12581 = null;
        public static Compound z12507 = null;
        public static Compound z12449 = null;
        public static Compound z12445 = null;
        public static Compound z12389 = null;
        public static Compound z12365 = null;
        public static Compound z12341 = null;
        public static Compound m2336 = null;
        public static Compound z12265 = null;
        public static Compound z12263 = null;
        public static Compound m2154 = null;
        public static Compound z12035 = null;
        public static Compound m2016 = null;
        public static Compound m1992 = null;
        public static Compound m1990 = null;
        public static Compound m1940 = null;
        public static Compound m1928 = null;
        public static Compound z11913 = null;
        public static Compound z11911 = null;
        public static Compound m1872 = null;
        public static Compound m1814 = null;
        public static Compound m1788 = null;
        public static Compound m1760 = null;
        public static Compound z11709 = null;
        public static Compound z11683 = null;
        public static Compound m1658 = null;
        public static Compound z11633 = null;
        public static Compound z11607 = null;
        public static Compound z11583 = null;
        public static Compound m1578 = null;
        public static Compound z11539 = null;
        public static Compound m1514 = null;
        public static Compound z11483 = null;
        public static Compound z11481 = null;
        public static Compound m1472 = null;
        public static Compound m1470 = null;
        public static Compound m1440 = null;
        public static Compound m1438 = null;
        public static Compound m1436 = null;
        public static Compound m1408 = null;
        public static Compound m1366 = null;
        public static Compound z11349 = null;
        public static Compound m1290 = null;
        public static Compound z11263 = null;
        public static Compound z11259 = null;
        public static Compound z11233 = null;
        public static Compound z11227 = null;
        public static Compound z11225 = null;
        public static Compound z11223 = null;
        public static Compound m1218 = null;
        public static Compound z11205 = null;
        public static Compound m1138 = null;
        public static Compound z11039 = null;
        public static Compound m1022 = null;
        public static Compound m1020 = null;
        public static Compound m1002 = null;
        public static Compound m1000 = null;
        public static Compound m994 = null;
        public static Compound z1989 = null;
        public static Compound m948 = null;
        public static Compound m920 = null;
        public static Compound z1907 = null;
        public static Compound z1885 = null;
        public static Compound z1853 = null;
        public static Compound z1817 = null;
        public static Compound z1791 = null;
        public static Compound m764 = null;
        public static Compound z1739 = null;
        public static Compound z1715 = null;
        public static Compound m674 = null;
        public static Compound m672 = null;
        public static Compound z1647 = null;
        public static Compound m622 = null;
        public static Compound z1597 = null;
        public static Compound m572 = null;
        public static Compound m544 = null;
        public static Compound z1517 = null;
        public static Compound m512 = null;
        public static Compound z1507 = null;
        public static Compound m502 = null;
        public static Compound z1497 = null;
        public static Compound m492 = null;
        public static Compound z1487 = null;
        public static Compound z1481 = null;
        public static Compound z1479 = null;
        public static Compound m474 = null;
        public static Compound m468 = null;
        public static Compound z1463 = null;
        public static Compound z1457 = null;
        public static Compound z1453 = null;
        public static Compound z1445 = null;
        public static Compound z1439 = null;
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
        public static Compound z1345 = null;
        public static Compound z1337 = null;
        public static Compound m332 = null;
        public static Compound z1327 = null;
        public static Compound m322 = null;
        public static Compound z1317 = null;
        public static Compound m312 = null;
        public static Compound z1307 = null;
        public static Compound m302 = null;
        public static Compound z1297 = null;
        public static Compound m292 = null;
        public static Compound z1287 = null;
        public static Compound m282 = null;
        public static Compound z1277 = null;
        public static Compound m272 = null;
        public static Compound z1267 = null;
        public static Compound m262 = null;
        public static Compound z1261 = null;
        public static Compound m256 = null;
        public static Compound z1251 = null;
        public static Compound m246 = null;
        public static Compound z1241 = null;
        public static Compound m236 = null;
        public static Compound z1231 = null;
        public static Compound m226 = null;
        public static Compound m218 = null;
        public static Compound z1213 = null;
        public static Compound m208 = null;
        public static Compound z1203 = null;
        public static Compound m198 = null;
        public static Compound z1193 = null;
        public static Compound m188 = null;
        public static Compound z1183 = null;
        public static Compound m180 = null;
        public static Compound m172 = null;
        public static Compound z1167 = null;
        public static Compound m162 = null;
        public static Compound z1157 = null;
        public static Compound m152 = null;
        public static Compound z1147 = null;
        public static Compound z1139 = null;
        public static Compound m134 = null;
        public static Compound z1129 = null;
        public static Compound m124 = null;
        public static Compound z1119 = null;
        public static Compound m114 = null;
        public static Compound z1109 = null;
        public static Compound m104 = null;
        public static Compound z199 = null;
        public static Compound m94 = null;
        public static Compound z189 = null;
        public static Compound m84 = null;
        public static Compound z179 = null;
        public static Compound m74 = null;
        public static Compound z169 = null;
        public static Compound m64 = null;
        public static Compound z159 = null;
        public static Compound m54 = null;
        public static Compound z149 = null;
        public static Compound m44 = null;
        public static Compound z139 = null;
        public static Compound m34 = null;
        public static Compound z129 = null;
        public static Compound m24 = null;
        /// <summary>
        /// This is the last Compound slot. From the next field on, each field is given a new atom
        /// built from a literal rather than null, so those atoms exist as soon as the class's
        /// static fields are initialized.
        /// </summary>
        public static Compound z117 = null;
        /// <summary>
        /// Names of error properties, held as text: HResult, Line, File, Message, Column, Category,
        /// ASPDescription and ASPCode, followed by the .NET type name System.Exception. Each field
        /// gets one atom instance at initialization, and every reader shares that instance until
        /// some code reassigns the field.
        /// </summary>
        public static StringAtom z15651 = new StringAtom("HResult");
        public static StringAtom z15643 = new StringAtom("Line");
        public static StringAtom z15635 = new StringAtom("File");
        public static StringAtom m5626 = new StringAtom("Message");
        public static StringAtom m5618 = new StringAtom("Column");
        public static StringAtom m5610 = new StringAtom("Category");
        public static StringAtom m5602 = new StringAtom("ASPDescription");
        public static StringAtom z15591 = new StringAtom("ASPCode");
        public static StringAtom z15579 = new StringAtom("System.Exception");
        /// <summary>
        /// The ASP intrinsic object names Session, Server, Response, Request and Application,
        /// followed by the fully qualified System.Web.HttpContext. Short names and qualified type
        /// names are separate atoms with different text, so an exact match on one never matches the
        /// other.
        /// </summary>
        public static StringAtom m5574 = new StringAtom("Session");
        public static StringAtom z15569 = new StringAtom("Server");
        public static StringAtom m5564 = new StringAtom("Response");
        public static StringAtom z15559 = new StringAtom("Request");
        public static StringAtom m5554 = new StringAtom("Application");
        public static StringAtom m5548 = new StringAtom("System.Web.HttpContext");
        /// <summary>
        /// UnLock is written with a capital L, so in a case-sensitive comparison it differs from
        /// Unlock. StaticObjects.Item and Contents.Item are each held as one string with the dot
        /// inside, not as two separate atoms.
        /// </summary>
        public static StringAtom m5484 = new StringAtom("UnLock");
        public static StringAtom z15479 = new StringAtom("Lock");
        public static StringAtom m5416 = new StringAtom("StaticObjects.Item");
        public static StringAtom z15409 = new StringAtom("StaticObjects");
        public static StringAtom m5370 = new StringAtom("Contents.Item");
        public static StringAtom z15363 = new StringAtom("Contents");
        /// <summary>
        /// Timeout, SessionID, LCID, CodePage and Abandon are bare member names with no owning type
        /// in the text. The owning type name System.Web.SessionState.HttpSessionState is held in
        /// its own atom further down.
        /// </summary>
        public static StringAtom m5354 = new StringAtom("Timeout");
        public static StringAtom z15349 = new StringAtom("SessionID");
        public static StringAtom m5344 = new StringAtom("LCID");
        public static StringAtom z15339 = new StringAtom("CodePage");
        public static StringAtom m5334 = new StringAtom("Abandon");
        /// <summary>
        /// QueryString.GetValues is another single dotted string, kept apart from the bare
        /// QueryString atom two fields below. The request group ends with both the full type name
        /// System.Web.HttpRequest and the bare namespace System.Web, as two independent atoms.
        /// </summary>
        public static StringAtom m5300 = new StringAtom("QueryString.GetValues");
        public static StringAtom m5270 = new StringAtom("ServerVariables");
        public static StringAtom m5238 = new StringAtom("QueryString");
        public static StringAtom m5202 = new StringAtom("Form");
        public static StringAtom z15149 = new StringAtom("ClientCertificate");
        public static StringAtom m5144 = new StringAtom("TotalBytes");
        public static StringAtom z15139 = new StringAtom("BinaryRead");
        public static StringAtom z15133 = new StringAtom("System.Web.HttpRequest");
        public static StringAtom z15131 = new StringAtom("System.Web");
        /// <summary>
        /// Response member names: Cookies, Status, ExpiresAbsolute, ContentType, Charset,
        /// CacheControl, Buffer, Pics, IsClientConnected, Redirect, Write, Flush and End, followed
        /// by BinaryWrite, AppendToLog, AddHeader and Add, and finally System.Web.HttpResponse.
        /// </summary>
        public static StringAtom m5108 = new StringAtom("Cookies");
        public static StringAtom z15099 = new StringAtom("Status");
        public static StringAtom m5094 = new StringAtom("ExpiresAbsolute");
        public static StringAtom m5086 = new StringAtom("ContentType");
        public static StringAtom z15081 = new StringAtom("Charset");
        public static StringAtom m5076 = new StringAtom("CacheControl");
        public static StringAtom z15071 = new StringAtom("Buffer");
        public static StringAtom z15067 = new StringAtom("Pics");
        public static StringAtom m5062 = new StringAtom("IsClientConnected");
        public static StringAtom m5058 = new StringAtom("Redirect");
        public static StringAtom z15053 = new StringAtom("Write");
        public static StringAtom z15037 = new StringAtom("Flush");
        public static StringAtom m5032 = new StringAtom("End");
        /// <summary>
        /// The encoding call is stored as one string of five dot-separated segments, System, Text,
        /// UnicodeEncoding, Unicode and GetBytes. It is not built from the shorter System atom
        /// further down.
        /// </summary>
        public static StringAtom m5018 = new StringAtom("System.Text.UnicodeEncoding.Unicode.GetBytes");
        public static StringAtom z15015 = new StringAtom("BinaryWrite");
        public static StringAtom z14995 = new StringAtom("AppendToLog");
        public static StringAtom z14991 = new StringAtom("AddHeader");
        /// <summary>
        /// Add is a prefix of AddHeader on the line above. A prefix test on Add would also accept
        /// AddHeader, while exact equality tells the two apart.
        /// </summary>
        public static StringAtom z14987 = new StringAtom("Add");
        public static StringAtom z14981 = new StringAtom("System.Web.HttpResponse");
        /// <summary>
        /// Server utility names: ScriptTimeout, UrlPathEncode, UrlEncode, Transfer, MapPath,
        /// HtmlEncode, GetLastError and Execute, closed by the type name
        /// System.Web.HttpServerUtility. UrlEncode and UrlPathEncode are distinct texts even though
        /// one contains most of the other.
        /// </summary>
        public static StringAtom m4976 = new StringAtom("ScriptTimeout");
        public static StringAtom m4972 = new StringAtom("UrlPathEncode");
        public static StringAtom m4968 = new StringAtom("UrlEncode");
        public static StringAtom m4964 = new StringAtom("Transfer");
        public static StringAtom z14947 = new StringAtom("MapPath");
        public static StringAtom m4936 = new StringAtom("HtmlEncode");
        public static StringAtom z14931 = new StringAtom("GetLastError");
        public static StringAtom z14927 = new StringAtom("Execute");
        public static StringAtom m4886 = new StringAtom("System.Web.HttpServerUtility");
        /// <summary>
        /// Fully qualified type names for the cookie collection, the client certificate and
        /// System.Collections.Specialized.NameValueCollection, with GetValues between them. Each
        /// atom stores its text exactly as written.
        /// </summary>
        public static StringAtom z14819 = new StringAtom("System.Web.HttpCookieCollection");
        public static StringAtom m4784 = new StringAtom("System.Web.HttpClientCertificate");
        public static StringAtom m4756 = new StringAtom("GetValues");
        public static StringAtom m4710 = new StringAtom("System.Collections.Specialized.NameValueCollection");
        /// <summary>
        /// The cookie members HasKeys, Secure, Path, Domain and Expires, then the type name
        /// System.Web.HttpCookie. Expires is a prefix of the ExpiresAbsolute atom in the response
        /// group, so only an exact comparison separates them.
        /// </summary>
        public static StringAtom m4612 = new StringAtom("HasKeys");
        public static StringAtom m4552 = new StringAtom("Secure");
        public static StringAtom z14547 = new StringAtom("Path");
        public static StringAtom m4542 = new StringAtom("Domain");
        public static StringAtom z14537 = new StringAtom("Expires");
        public static StringAtom z14531 = new StringAtom("System.Web.HttpCookie");
        /// <summary>
        /// Get and Keys are bare member names, and the session state type follows under its full
        /// System.Web.SessionState path.
        /// </summary>
        public static StringAtom z14519 = new StringAtom("Get");
        public static StringAtom z14517 = new StringAtom("Keys");
        public static StringAtom m4484 = new StringAtom("System.Web.SessionState.HttpSessionState");
        /// <summary>
        /// This atom holds the lower-case word let, between member names that start with capitals.
        /// </summary>
        public static StringAtom z14473 = new StringAtom("let");
        /// <summary>
        /// GetKey and Values lead into the application state group. Values and the Value atom
        /// further down differ by one trailing letter.
        /// </summary>
        public static StringAtom m4470 = new StringAtom("GetKey");
        public static StringAtom m4468 = new StringAtom("Values");
        /// <summary>
        /// The application state type name, then RemoveAll, Remove, Key and Count, then
        /// System.Web.HttpStaticObjectsCollection. Remove is a prefix of RemoveAll, so a prefix
        /// test on Remove accepts both, while exact equality does not.
        /// </summary>
        public static StringAtom z14429 = new StringAtom("System.Web.HttpApplicationState");
        public static StringAtom m4424 = new StringAtom("RemoveAll");
        public static StringAtom z14419 = new StringAtom("Remove");
        public static StringAtom m4414 = new StringAtom("Key");
        public static StringAtom z14383 = new StringAtom("Count");
        public static StringAtom m4376 = new StringAtom("System.Web.HttpStaticObjectsCollection");
        /// <summary>
        /// Two separator texts sit on either side of String.Join: a comma followed by a space, and
        /// a lone comma. With String.Join, the elements a and b give "a, b" with the first
        /// separator and "a,b" with the second.
        /// </summary>
        public static StringAtom z14325 = new StringAtom(", ");
        public static StringAtom z14323 = new StringAtom("String.Join");
        public static StringAtom m4316 = new StringAtom(",");
        /// <summary>
        /// The upper-case words DEFAULTPROPERTIES and INHERITANCE sit beside VBControlExtender,
        /// _VbControlExtender_Intrinsic, string and mapped. The VBControlExtender and
        /// _VbControlExtender_Intrinsic texts differ in the case of their b as well as in the
        /// leading underscore and the suffix.
        /// </summary>
        public static StringAtom m4260 = new StringAtom("DEFAULTPROPERTIES");
        public static StringAtom z14257 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom z14255 = new StringAtom("INHERITANCE");
        public static StringAtom z14253 = new StringAtom("string");
        public static StringAtom z14251 = new StringAtom("VBControlExtender");
        /// <summary>
        /// VB6ACTIVEXTOINTRINSIC ends with the same letters as the ACTIVEXTOINTRINSIC atom near the
        /// end of the file. A suffix test would accept both texts, and only an exact comparison
        /// tells them apart.
        /// </summary>
        public static StringAtom m4250 = new StringAtom("VB6ACTIVEXTOINTRINSIC");
        public static StringAtom m4236 = new StringAtom("mapped");
        /// <summary>
        /// Four names share the ScriptEngine prefix: ScriptEngineBuildVersion,
        /// ScriptEngineMinorVersion, ScriptEngineMajorVersion and ScriptEngine itself. A prefix
        /// test on ScriptEngine would accept all four.
        /// </summary>
        public static StringAtom m4196 = new StringAtom("ScriptEngineBuildVersion");
        public static StringAtom m4184 = new StringAtom("ScriptEngineMinorVersion");
        public static StringAtom m4172 = new StringAtom("ScriptEngineMajorVersion");
        public static StringAtom m4160 = new StringAtom("ScriptEngine");
        /// <summary>
        /// Error object member names: Source, Clear, Err, Number, HelpFile, HelpContext,
        /// Description and ErrObj, then Microsoft.VisualBasic.Information.Err. The qualified text
        /// ends in Err, but it is one whole string and does not share the Err atom instance.
        /// </summary>
        public static StringAtom m4132 = new StringAtom("Source");
        public static StringAtom m4122 = new StringAtom("Clear");
        public static StringAtom m4120 = new StringAtom("Err");
        public static StringAtom z14109 = new StringAtom("Number");
        public static StringAtom m4100 = new StringAtom("HelpFile");
        public static StringAtom z14095 = new StringAtom("HelpContext");
        public static StringAtom m4082 = new StringAtom("Description");
        public static StringAtom m4072 = new StringAtom("ErrObj");
        public static StringAtom z14067 = new StringAtom("Microsoft.VisualBasic.Information.Err");
        /// <summary>
        /// Y is a StringAtom of length one. It is a different atom type from the CharacterAtom
        /// fields below, such as the one holding s. ColorDepth, Size, LoadPicture and
        /// System.Drawing.Image.FromFile follow.
        /// </summary>
        public static StringAtom m4060 = new StringAtom("Y");
        public static StringAtom z14051 = new StringAtom("ColorDepth");
        public static StringAtom m4046 = new StringAtom("Size");
        public static StringAtom z14045 = new StringAtom("LoadPicture");
        public static StringAtom m4038 = new StringAtom("System.Drawing.Image.FromFile");
        /// <summary>
        /// Array is a bare name. The GetObject and GetActiveObject texts that follow are stored
        /// exactly as written, spaces included.
        /// </summary>
        public static StringAtom z14009 = new StringAtom("Array");
        public static StringAtom z13939 = new StringAtom("Microsoft.VisualBasic.Interaction.GetObject ");
        public static StringAtom z13935 = new StringAtom(" System.Runtime.InteropServices.Marshal.GetActiveObject");
        /// <summary>
        /// Holds the twelve-character text String.Empty, which is the name of the field, not an
        /// empty string. The longer qualified name System.String.Empty is a separate atom further
        /// down.
        /// </summary>
        public static StringAtom m3924 = new StringAtom("String.Empty");
        public static StringAtom m3922 = new StringAtom("Microsoft.VisualBasic.Interaction.GetObject");
        /// <summary>
        /// Interaction.GetObject and Marshal.BindToMoniker are both held in full, from the
        /// namespace down to the member name.
        /// </summary>
        public static StringAtom m3920 = new StringAtom("System.Runtime.InteropServices.Marshal.BindToMoniker");
        /// <summary>
        /// Several VB functions appear twice in this file, once under their Microsoft.VisualBasic
        /// path and once as a bare name in a separate atom. InputBox is one example, paired with
        /// Microsoft.VisualBasic.Interaction.InputBox.
        /// </summary>
        public static StringAtom m3828 = new StringAtom("Microsoft.VisualBasic.Interaction.InputBox");
        public static StringAtom m3826 = new StringAtom("InputBox");
        /// <summary>
        /// ChrW and AscW are held only under their full Microsoft.VisualBasic.Strings path in this
        /// group.
        /// </summary>
        public static StringAtom m3800 = new StringAtom("Microsoft.VisualBasic.Strings.ChrW");
        public static StringAtom z13769 = new StringAtom("Microsoft.VisualBasic.Strings.AscW");
        /// <summary>
        /// An IntegerAtom built from the long literal 34. The L suffix makes the argument a long,
        /// not an int, even though the value fits in an int.
        /// </summary>
        public static IntegerAtom m3746 = new IntegerAtom(34L);
        /// <summary>
        /// System.Convert.ToInt32, followed by ChrB and Chr. Chr is a prefix of ChrB, so the two
        /// are told apart only by exact comparison.
        /// </summary>
        public static StringAtom m3714 = new StringAtom("System.Convert.ToInt32");
        public static StringAtom m3690 = new StringAtom("ChrB");
        public static StringAtom m3676 = new StringAtom("Chr");
        /// <summary>
        /// The constants vbNewLine, vbNullString, vbTab, vbCr, vbCrLf and vbNullChar are stored as
        /// identifier text, not as the characters they stand for, so the vbTab atom is five letters
        /// long. vbCr is a prefix of vbCrLf.
        /// </summary>
        public static StringAtom z13639 = new StringAtom("vbNewLine");
        public static StringAtom m3636 = new StringAtom("vbNullString");
        public static StringAtom z13633 = new StringAtom("vbTab");
        public static StringAtom m3630 = new StringAtom("vbCr");
        public static StringAtom z13627 = new StringAtom("vbCrLf");
        public static StringAtom m3624 = new StringAtom("vbNullChar");
        /// <summary>
        /// The minus sign is part of the literal, so this IntegerAtom is constructed directly from
        /// the negative long -1.
        /// </summary>
        public static IntegerAtom z13621 = new IntegerAtom(-1L);
        /// <summary>
        /// Microsoft.VisualBasic.Strings.Split, then Char() with its parentheses kept as part of
        /// the text, then the bare names Split and VBA.
        /// </summary>
        public static StringAtom z13619 = new StringAtom("Microsoft.VisualBasic.Strings.Split");
        public static StringAtom m3616 = new StringAtom("Char()");
        public static StringAtom m3590 = new StringAtom("Split");
        public static StringAtom m3562 = new StringAtom("VBA");
        /// <summary>
        /// InStr appears under two different paths, VBScript_Global.GlobalObj.InStr and
        /// Microsoft.VisualBasic.Strings.InStr, as two independent atoms, followed by the .NET
        /// method name IndexOf.
        /// </summary>
        public static StringAtom z13555 = new StringAtom("VBScript_Global.GlobalObj.InStr");
        public static StringAtom m3552 = new StringAtom("Microsoft.VisualBasic.Strings.InStr");
        public static StringAtom z13489 = new StringAtom("IndexOf");
        /// <summary>
        /// A CharacterAtom holding one apostrophe. In C#, the escape '\'' yields the single
        /// character ', with no backslash.
        /// </summary>
        public static CharacterAtom z13477 = new CharacterAtom('\'');
        /// <summary>
        /// InStrSpecialMap and the lower-case word statement are stored as plain words, with no
        /// dots.
        /// </summary>
        public static StringAtom z13467 = new StringAtom("InStrSpecialMap");
        public static StringAtom m3466 = new StringAtom("statement");
        /// <summary>
        /// MonthName under its Microsoft.VisualBasic.DateAndTime path, then GetMonthName and
        /// GetAbbreviatedMonthName, each written in full after
        /// System.Globalization.DateTimeFormatInfo.CurrentInfo. Each of these atoms is a whole
        /// member-access chain in one string.
        /// </summary>
        public static StringAtom z13449 = new StringAtom("Microsoft.VisualBasic.DateAndTime.MonthName");
        public static StringAtom m3440 = new StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetMonthName");
        public static StringAtom m3436 = new StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedMonthName");
        /// <summary>
        /// The same full-path pattern is used for the day name getters, with System.DayOfWeek and
        /// WeekdayName beside them. GetDayName and GetAbbreviatedDayName are separate texts even
        /// though they share most of their path.
        /// </summary>
        public static StringAtom z13387 = new StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetDayName");
        public static StringAtom z13373 = new StringAtom("System.DayOfWeek");
        public static StringAtom z13371 = new StringAtom("System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName");
        public static StringAtom m3360 = new StringAtom("Microsoft.VisualBasic.DateAndTime.WeekdayName");
        /// <summary>
        /// FormatDateTime, then the one-letter strings T, d and D among vbLongTime, vbShortDate,
        /// vbLongDate and vbGeneralDate. In .NET, DateTime.ToString("d") gives a short date and
        /// ToString("D") a long date, so these atoms must keep their case and must not be
        /// case-folded into one.
        /// </summary>
        public static StringAtom z13311 = new StringAtom("Microsoft.VisualBasic.Strings.FormatDateTime");
        public static StringAtom z13297 = new StringAtom("T");
        public static StringAtom m3288 = new StringAtom("vbLongTime");
        /// <summary>
        /// An IntegerAtom built from the long value 3. It stands alone and does not depend on the
        /// string atoms around it.
        /// </summary>
        public static IntegerAtom z13287 = new IntegerAtom(3L);
        public static StringAtom m3282 = new StringAtom("d");
        public static StringAtom z13273 = new StringAtom("vbShortDate");
        public static StringAtom m3268 = new StringAtom("D");
        public static StringAtom z13259 = new StringAtom("vbLongDate");
        public static StringAtom z13215 = new StringAtom("vbGeneralDate");
        /// <summary>
        /// VbTriState and VBScript_Global are bare identifiers. VBScript_Global is also the first
        /// segment of the GlobalObj paths, such as the InStr one above, but those paths are stored
        /// as whole strings of their own.
        /// </summary>
        public static StringAtom z13205 = new StringAtom("VbTriState");
        public static StringAtom z13203 = new StringAtom("VBScript_Global");
        /// <summary>
        /// FormatPercent and FormatCurrency sit beside the one-letter strings P and C, and
        /// FormatNumber beside N. The .NET standard numeric format strings use P, C and N for
        /// percent, currency and number output, and that output depends on the current culture.
        /// </summary>
        public static StringAtom m3200 = new StringAtom("Microsoft.VisualBasic.Strings.FormatPercent");
        public static StringAtom m3186 = new StringAtom("P");
        public static StringAtom m3144 = new StringAtom("Microsoft.VisualBasic.Strings.FormatCurrency");
        /// <summary>
        /// vbUseDefault and vbTrue are held as names, and the next field is the IntegerAtom built
        /// from the long value 2.
        /// </summary>
        public static StringAtom z13093 = new StringAtom("vbUseDefault");
        public static StringAtom m3090 = new StringAtom("vbTrue");
        public static IntegerAtom m3064 = new IntegerAtom(2L);
        public static StringAtom z13063 = new StringAtom("C");
        /// <summary>
        /// FormatNumber appears both under VBScript_Global.GlobalObj and under
        /// Microsoft.VisualBasic.Strings. The two are independent atoms with different text.
        /// </summary>
        public static StringAtom z13025 = new StringAtom("VBScript_Global.GlobalObj.FormatNumber");
        public static StringAtom z13021 = new StringAtom("Microsoft.VisualBasic.Strings.FormatNumber");
        public static StringAtom m3006 = new StringAtom("N");
        /// <summary>
        /// InStrRev is followed by LastIndexOf, ToCharArray, System.Array.Reverse and the
        /// identifier stringArray. Array.Reverse works in place on the array it receives and
        /// returns nothing.
        /// </summary>
        public static StringAtom z12961 = new StringAtom("Microsoft.VisualBasic.Strings.InStrRev");
        public static StringAtom z12935 = new StringAtom("LastIndexOf");
        public static StringAtom z12895 = new StringAtom("ToCharArray");
        public static StringAtom m2890 = new StringAtom("System.Array.Reverse");
        public static StringAtom m2888 = new StringAtom("stringArray");
        /// <summary>
        /// Strings.Replace and Substring come first. The two literals that follow differ: one holds
        /// a single apostrophe, while the next, written "\\'" in C#, holds two characters, a
        /// backslash and then an apostrophe.
        /// </summary>
        public static StringAtom m2870 = new StringAtom("Microsoft.VisualBasic.Strings.Replace");
        public static StringAtom m2838 = new StringAtom("Substring");
        public static StringAtom m2810 = new StringAtom("'");
        public static StringAtom m2808 = new StringAtom("\\'");
        public static StringAtom m2806 = new StringAtom("Replace");
        /// <summary>
        /// A CharacterAtom for the double-quote character. Inside single quotes, C# needs no escape
        /// for it.
        /// </summary>
        public static CharacterAtom m2722 = new CharacterAtom('"');
        /// <summary>
        /// Concat, Join, VbCompareMethod and Strings.Filter, with an empty-string atom between
        /// Concat and Join.
        /// </summary>
        public static StringAtom m2708 = new StringAtom("Concat");
        public static StringAtom z12705 = new StringAtom("");
        public static StringAtom z12703 = new StringAtom("Join");
        public static StringAtom m2664 = new StringAtom("VbCompareMethod");
        public static StringAtom z12649 = new StringAtom("Microsoft.VisualBasic.Strings.Filter");
        /// <summary>
        /// A one-character string holding a single space. It differs from the separator atom
        /// holding a comma and a space above, which starts with the comma.
        /// </summary>
        public static StringAtom m2584 = new StringAtom(" ");
        public static StringAtom m2580 = new StringAtom("System.String");
        /// <summary>
        /// Case and trim names: VBA.Strings.UCase, TrimEnd, the GlobalObj LTrim and RTrim paths,
        /// TrimStart, Trim, ToUpper and ToLower. Trim is a prefix of both TrimEnd and TrimStart, so
        /// only exact comparison separates the three.
        /// </summary>
        public static StringAtom m2518 = new StringAtom("VBA.Strings.UCase");
        public static StringAtom m2506 = new StringAtom("TrimEnd");
        public static StringAtom z12459 = new StringAtom("VBScript_Global.GlobalObj.LTrim");
        public static StringAtom m2448 = new StringAtom("TrimStart");
        public static StringAtom m2444 = new StringAtom("Trim");
        public static StringAtom z12399 = new StringAtom("VBScript_Global.GlobalObj.RTrim");
        public static StringAtom m2388 = new StringAtom("ToUpper");
        public static StringAtom m2364 = new StringAtom("ToLower");
        /// <summary>
        /// StrComp under its full path, then Compare, vbBinaryCompare and vbTextCompare. The last
        /// two are names of VB constants and are stored as text, not as values.
        /// </summary>
        public static StringAtom m2340 = new StringAtom("Microsoft.VisualBasic.Strings.StrComp");
        public static StringAtom z12335 = new StringAtom("Compare");
        public static StringAtom z12275 = new StringAtom("vbBinaryCompare");
        public static StringAtom m2272 = new StringAtom("vbTextCompare");
        /// <summary>
        /// Length and Strings.Len, then GetUpperBound and GetLowerBound with an IntegerAtom for the
        /// long value 1 between them. In .NET, GetUpperBound(0) on a three-element zero-based array
        /// returns 2 and GetLowerBound(0) returns 0.
        /// </summary>
        public static StringAtom m2264 = new StringAtom("Length");
        public static StringAtom m2262 = new StringAtom("Microsoft.VisualBasic.Strings.Len");
        public static StringAtom z12153 = new StringAtom("GetUpperBound");
        public static IntegerAtom z12043 = new IntegerAtom(1L);
        public static StringAtom m2034 = new StringAtom("GetLowerBound");
        /// <summary>
        /// DateDiff, followed by Name and GetType, which are .NET member names, and the text
        /// VBA.Collection.
        /// </summary>
        public static StringAtom z12015 = new StringAtom("Microsoft.VisualBasic.DateAndTime.DateDiff");
        public static StringAtom z11991 = new StringAtom("Name");
        public static StringAtom z11989 = new StringAtom("GetType");
        public static StringAtom z11967 = new StringAtom("VBA.Collection");
        /// <summary>
        /// VB control class texts: FileListBox, DirListBox, DriveListBox, Timer, VScrollBar,
        /// HScrollBar, ListBox, ComboBox, CheckBox, TextBox, Label, PictureBox, UserControl and
        /// Form, each with its prefix stored as written. TypeName closes the group.
        /// </summary>
        public static StringAtom m1966 = new StringAtom("VB.FileListBox");
        public static StringAtom z11965 = new StringAtom("VB.DirListBox");
        public static StringAtom m1964 = new StringAtom("VB.DriveListBox");
        public static StringAtom z11963 = new StringAtom("VB.Timer");
        public static StringAtom m1962 = new StringAtom("VB.VScrollBar");
        public static StringAtom z11961 = new StringAtom("VB.HScrollBar");
        public static StringAtom m1960 = new StringAtom("VB.ListBox");
        public static StringAtom z11959 = new StringAtom("VB.ComboBox");
        public static StringAtom m1958 = new StringAtom("VB.CheckBox");
        public static StringAtom z11957 = new StringAtom("VB.TextBox");
        public static StringAtom m1956 = new StringAtom("vb.Label");
        public static StringAtom z11955 = new StringAtom("vb.PictureBox");
        public static StringAtom m1954 = new StringAtom("VB.UserControl");
        public static StringAtom z11953 = new StringAtom("VB.Form");
        public static StringAtom z11939 = new StringAtom("TypeName");
        /// <summary>
        /// VbFirstWeekOfYear, then Microsoft.VisualBasic.FirstWeekOfYear.Jan1, then the DatePart
        /// and DateAdd paths. The qualified Jan1 text is a separate atom from the short
        /// FirstWeekOfYear.Jan1 near the end of the file.
        /// </summary>
        public static StringAtom z11927 = new StringAtom("VbFirstWeekOfYear");
        public static StringAtom m1912 = new StringAtom("Microsoft.VisualBasic.FirstWeekOfYear.Jan1");
        public static StringAtom m1910 = new StringAtom("Microsoft.VisualBasic.DateAndTime.DatePart");
        public static StringAtom z11871 = new StringAtom("Microsoft.VisualBasic.DateAndTime.DateAdd");
        /// <summary>
        /// The interval letters s, h, d and m are CharacterAtoms, each beside a DateTime Add method
        /// name, while yyyy is a StringAtom because a C# char literal cannot hold four characters.
        /// The CharacterAtom holding d here and the StringAtom holding d in the date format group
        /// are atoms of different types.
        /// </summary>
        public static StringAtom z11851 = new StringAtom("AddSeconds");
        public static CharacterAtom m1848 = new CharacterAtom('s');
        public static StringAtom z11843 = new StringAtom("AddMinutes");
        public static StringAtom m1836 = new StringAtom("AddHours");
        public static CharacterAtom z11833 = new CharacterAtom('h');
        public static StringAtom m1828 = new StringAtom("AddDays");
        public static CharacterAtom z11825 = new CharacterAtom('d');
        public static StringAtom m1820 = new StringAtom("AddMonths");
        public static CharacterAtom m1816 = new CharacterAtom('m');
        public static StringAtom z11813 = new StringAtom("AddYears");
        public static StringAtom z11795 = new StringAtom("yyyy");
        /// <summary>
        /// TimeSerial and DateSerial under their DateAndTime path, then System.DateTime.Parse.
        /// DateTime.Parse reads text using the current culture, so the same input can give a
        /// different date on another machine.
        /// </summary>
        public static StringAtom z11787 = new StringAtom("Microsoft.VisualBasic.DateAndTime.TimeSerial");
        public static StringAtom z11759 = new StringAtom("Microsoft.VisualBasic.DateAndTime.DateSerial");
        public static StringAtom m1708 = new StringAtom("System.DateTime.Parse");
        /// <summary>
        /// The date part names Second, Minute, Hour, Year, VbDayOfWeek, Weekday, Month and Day.
        /// Weekday is held in full, while the others are bare member names.
        /// </summary>
        public static StringAtom m1682 = new StringAtom("Second");
        public static StringAtom z11657 = new StringAtom("Minute");
        public static StringAtom m1632 = new StringAtom("Hour");
        public static StringAtom m1606 = new StringAtom("Year");
        public static StringAtom m1582 = new StringAtom("VbDayOfWeek");
        public static StringAtom z11577 = new StringAtom("Microsoft.VisualBasic.DateAndTime.Weekday");
        public static StringAtom m1538 = new StringAtom("Month");
        public static StringAtom z11513 = new StringAtom("Day");
        /// <summary>
        /// System.DateTime.Today, Today and Date are three separate texts. TimeOfDay.TotalSeconds
        /// is a two-step chain in one string: for a time of 01:00:30, TimeOfDay is one hour and
        /// thirty seconds, and TotalSeconds is 3630.
        /// </summary>
        public static StringAtom m1482 = new StringAtom("System.DateTime.Today");
        public static StringAtom m1480 = new StringAtom("Today");
        public static StringAtom z11479 = new StringAtom("Date");
        public static StringAtom z11471 = new StringAtom("TimeOfDay.TotalSeconds");
        public static StringAtom z11469 = new StringAtom("System.DateTime.Now");
        /// <summary>
        /// Round, Math and System are three separate atoms rather than one System.Math.Round
        /// string, unlike System.Math.Abs below, which is held whole.
        /// </summary>
        public static StringAtom z11439 = new StringAtom("Round");
        public static StringAtom z11437 = new StringAtom("Math");
        public static StringAtom z11435 = new StringAtom("System");
        /// <summary>
        /// Rnd and Randomize under their Microsoft.VisualBasic.VBMath path.
        /// </summary>
        public static StringAtom z11407 = new StringAtom("Microsoft.VisualBasic.VBMath.Rnd");
        public static StringAtom z11365 = new StringAtom("Microsoft.VisualBasic.VBMath.Randomize");
        /// <summary>
        /// System.Math.Abs in full, then the bare names Sign, Sqrt, Log, Exp, Tan, Sin, Cos and
        /// Atan. Math.Log with one argument is the natural logarithm, so Math.Log(Math.E) is 1.
        /// </summary>
        public static StringAtom m1348 = new StringAtom("System.Math.Abs");
        public static StringAtom m1324 = new StringAtom("Sign");
        public static StringAtom m1320 = new StringAtom("Sqrt");
        public static StringAtom m1316 = new StringAtom("Log");
        public static StringAtom m1312 = new StringAtom("Exp");
        public static StringAtom m1308 = new StringAtom("Tan");
        public static StringAtom m1304 = new StringAtom("Sin");
        public static StringAtom m1300 = new StringAtom("Cos");
        public static StringAtom m1296 = new StringAtom("Atan");
        /// <summary>
        /// System.Drawing.Color.FromArgb, followed by IsObject and the Information paths for
        /// IsReference and IsNumeric.
        /// </summary>
        public static StringAtom z11289 = new StringAtom("System.Drawing.Color.FromArgb");
        public static StringAtom m1262 = new StringAtom("IsObject");
        public static StringAtom m1258 = new StringAtom("Microsoft.VisualBasic.Information.IsReference");
        public static StringAtom m1232 = new StringAtom("Microsoft.VisualBasic.Information.IsNumeric");
        /// <summary>
        /// These name Double.TryParse together with NumberStyles.Number and the current culture's
        /// NumberFormat. With an en-US culture, that combination turns 1,234.5 into 1234.5 and
        /// returns true. For text it cannot read, it returns false and sets the output to 0, and
        /// the outcome depends on the culture. dbNumericTemp is a plain identifier.
        /// </summary>
        public static StringAtom m1226 = new StringAtom("System.Globalization.CultureInfo.CurrentCulture.NumberFormat");
        public static StringAtom m1224 = new StringAtom("System.Globalization.NumberStyles.Number");
        public static StringAtom m1222 = new StringAtom("System.Double.TryParse");
        public static StringAtom z11217 = new StringAtom("dbNumericTemp");
        /// <summary>
        /// IsArray, then the texts ADODB.Recordset and ADOR.Recordset, which differ only in the
        /// letters before the dot.
        /// </summary>
        public static StringAtom m1204 = new StringAtom("Microsoft.VisualBasic.Information.IsArray");
        public static StringAtom z11165 = new StringAtom("ADODB.Recordset");
        public static StringAtom m1164 = new StringAtom("ADOR.Recordset");
        /// <summary>
        /// match-case! keeps its hyphen and exclamation mark as part of the text. IsNull, Value,
        /// Item and Fields follow as bare member names.
        /// </summary>
        public static StringAtom z11151 = new StringAtom("match-case!");
        public static StringAtom z11137 = new StringAtom("IsNull");
        public static StringAtom z11083 = new StringAtom("Value");
        public static StringAtom z11067 = new StringAtom("Item");
        public static StringAtom z11061 = new StringAtom("Fields");
        /// <summary>
        /// System.Convert.IsDBNull returns true only for DBNull.Value. A null reference gives
        /// false, so the two cases are not interchangeable.
        /// </summary>
        public static StringAtom m1054 = new StringAtom("System.Convert.IsDBNull");
        /// <summary>
        /// Object, IsNullOrEmpty, String, FromOADate, DateTime and Equals. String here and the
        /// lower-case string in the control group differ in case and are separate atoms.
        /// </summary>
        public static StringAtom m1038 = new StringAtom("Object");
        public static StringAtom z11021 = new StringAtom("IsNullOrEmpty");
        public static StringAtom z11019 = new StringAtom("String");
        public static StringAtom z11001 = new StringAtom("FromOADate");
        public static StringAtom z1999 = new StringAtom("DateTime");
        public static StringAtom z1993 = new StringAtom("Equals");
        /// <summary>
        /// A two-word phrase with an inner space, held as one string, followed by IsEmpty and the
        /// Information paths for IsDate and VarType.
        /// </summary>
        public static StringAtom m988 = new StringAtom("a comparison");
        public static StringAtom z1987 = new StringAtom("IsEmpty");
        public static StringAtom z1947 = new StringAtom("Microsoft.VisualBasic.Information.IsDate");
        public static StringAtom z1919 = new StringAtom("Microsoft.VisualBasic.Information.VarType");
        public static StringAtom m906 = new StringAtom("VarType");
        /// <summary>
        /// Ceiling and Floor under System.Math. Math.Ceiling(-1.5) is -1 and Math.Floor(-1.5) is
        /// -2, so the two round in opposite directions for negative values as well.
        /// </summary>
        public static StringAtom m884 = new StringAtom("System.Math.Ceiling");
        public static StringAtom m852 = new StringAtom("System.Math.Floor");
        /// <summary>
        /// An IntegerAtom built from the long value 8, followed by System.Convert.ToString.
        /// </summary>
        public static IntegerAtom m818 = new IntegerAtom(8L);
        public static StringAtom m816 = new StringAtom("System.Convert.ToString");
        /// <summary>
        /// X is a one-letter string. In .NET, 255.ToString("X") yields FF, while x would give
        /// lower-case hex digits. ToString follows as a bare member name.
        /// </summary>
        public static StringAtom m792 = new StringAtom("X");
        public static StringAtom m790 = new StringAtom("ToString");
        /// <summary>
        /// The conversion names CStr, CSng, CDbl, CDate, CByte, CBool, CInt, CShort and CDec, with
        /// System.DateTime.FromOADate among them. FromOADate reads the whole part as days from a
        /// fixed base and the fraction as time of day, so 1.5 is noon on the day after the base
        /// date.
        /// </summary>
        public static StringAtom z1763 = new StringAtom("CStr");
        public static StringAtom m738 = new StringAtom("CSng");
        public static StringAtom m714 = new StringAtom("CDbl");
        public static StringAtom z1673 = new StringAtom("System.DateTime.FromOADate");
        public static StringAtom z1671 = new StringAtom("CDate");
        public static StringAtom m646 = new StringAtom("CByte");
        public static StringAtom z1621 = new StringAtom("CBool");
        public static StringAtom m596 = new StringAtom("CInt");
        public static StringAtom z1571 = new StringAtom("CShort");
        public static StringAtom z1543 = new StringAtom("CDec");
        /// <summary>
        /// Color names from Yellow through Black, then System.Drawing.ColorTranslator.ToOle. ToOle
        /// packs the color in blue-green-red order, so Color.Red becomes 255 and Color.Blue becomes
        /// 16711680.
        /// </summary>
        public static StringAtom m516 = new StringAtom("System.Drawing.Color.Yellow");
        public static StringAtom z1511 = new StringAtom("System.Drawing.Color.White");
        public static StringAtom m506 = new StringAtom("System.Drawing.Color.Red");
        public static StringAtom z1501 = new StringAtom("System.Drawing.Color.Magenta");
        public static StringAtom m496 = new StringAtom("System.Drawing.Color.Lime");
        public static StringAtom z1491 = new StringAtom("System.Drawing.Color.Cyan");
        public static StringAtom m486 = new StringAtom("System.Drawing.Color.Blue");
        public static StringAtom m480 = new StringAtom("System.Drawing.Color.Black");
        public static StringAtom m478 = new StringAtom("System.Drawing.ColorTranslator.ToOle");
        /// <summary>
        /// The letters t, n and r and the digit 0 are CharacterAtoms of one char each. The long
        /// values 9, 0, 10 and 13 between them are separate IntegerAtoms, so the char 0 and the
        /// number 0 are different atoms.
        /// </summary>
        public static CharacterAtom z1473 = new CharacterAtom('t');
        public static IntegerAtom m472 = new IntegerAtom(9L);
        public static StringAtom z1467 = new StringAtom("System.String.Empty");
        public static CharacterAtom m462 = new CharacterAtom('0');
        public static IntegerAtom z1461 = new IntegerAtom(0L);
        public static CharacterAtom m452 = new CharacterAtom('n');
        public static IntegerAtom z1451 = new IntegerAtom(10L);
        public static CharacterAtom m444 = new CharacterAtom('r');
        /// <summary>
        /// '\\' is the C# escape for one backslash, so this CharacterAtom holds a single character.
        /// </summary>
        public static CharacterAtom z1443 = new CharacterAtom('\\');
        public static IntegerAtom m440 = new IntegerAtom(13L);
        /// <summary>
        /// Strings.Chr under its full path, then the Constants names vbVerticalTab, vbLf,
        /// vbFormFeed and vbObjectError, each as text rather than as a value.
        /// </summary>
        public static StringAtom m438 = new StringAtom("Microsoft.VisualBasic.Strings.Chr");
        public static StringAtom m432 = new StringAtom("Microsoft.VisualBasic.Constants.vbVerticalTab");
        public static StringAtom z1427 = new StringAtom("Microsoft.VisualBasic.Constants.vbLf");
        public static StringAtom m422 = new StringAtom("Microsoft.VisualBasic.Constants.vbFormFeed");
        public static StringAtom z1417 = new StringAtom("Microsoft.VisualBasic.Constants.vbObjectError");
        /// <summary>
        /// The DateFormat member names from ShortTime through GeneralDate carry only the DateFormat
        /// prefix, not the Microsoft.VisualBasic path used by the TriState and FirstDayOfWeek
        /// groups below.
        /// </summary>
        public static StringAtom m412 = new StringAtom("DateFormat.ShortTime");
        public static StringAtom z1407 = new StringAtom("DateFormat.LongTime");
        public static StringAtom m402 = new StringAtom("DateFormat.ShortDate");
        public static StringAtom z1397 = new StringAtom("DateFormat.LongDate");
        public static StringAtom m392 = new StringAtom("DateFormat.GeneralDate");
        /// <summary>
        /// CompareMethod.Text and CompareMethod.Binary are held in full, with the bare word
        /// DatabaseCompare between them. The short TriState.UseDefault, TriState.True and
        /// TriState.False follow.
        /// </summary>
        public static StringAtom z1387 = new StringAtom("Microsoft.VisualBasic.CompareMethod.Text");
        public static StringAtom m382 = new StringAtom("DatabaseCompare");
        public static StringAtom z1377 = new StringAtom("Microsoft.VisualBasic.CompareMethod.Binary");
        public static StringAtom m372 = new StringAtom("TriState.UseDefault");
        public static StringAtom z1367 = new StringAtom("TriState.True");
        public static StringAtom m362 = new StringAtom("TriState.False");
        /// <summary>
        /// Fifteen VariantType member names, from Array down to Empty, each as its own atom with
        /// the VariantType prefix.
        /// </summary>
        public static StringAtom z1357 = new StringAtom("VariantType.Array");
        public static StringAtom m352 = new StringAtom("VariantType.Byte");
        public static StringAtom m344 = new StringAtom("VariantType.DataObject");
        public static StringAtom m336 = new StringAtom("VariantType.Boolean");
        public static StringAtom z1331 = new StringAtom("VariantType.Error");
        public static StringAtom m326 = new StringAtom("VariantType.Object");
        public static StringAtom z1321 = new StringAtom("VariantType.String");
        public static StringAtom m316 = new StringAtom("VariantType.Date");
        public static StringAtom z1311 = new StringAtom("VariantType.Decimal");
        public static StringAtom m306 = new StringAtom("VariantType.Double");
        public static StringAtom z1301 = new StringAtom("VariantType.Single");
        public static StringAtom m296 = new StringAtom("VariantType.Integer");
        public static StringAtom z1291 = new StringAtom("VariantType.Short");
        public static StringAtom m286 = new StringAtom("VariantType.Null");
        public static StringAtom z1281 = new StringAtom("VariantType.Empty");
        /// <summary>
        /// The TriState members in full, plus the bare type path Microsoft.VisualBasic.TriState.
        /// Each short TriState text above is a suffix of the matching full one here, so only exact
        /// comparison keeps them apart.
        /// </summary>
        public static StringAtom m276 = new StringAtom("Microsoft.VisualBasic.TriState.UseDefault");
        public static StringAtom z1271 = new StringAtom("Microsoft.VisualBasic.TriState.True");
        public static StringAtom m266 = new StringAtom("Microsoft.VisualBasic.TriState.False");
        public static StringAtom m260 = new StringAtom("Microsoft.VisualBasic.TriState");
        /// <summary>
        /// Seven Microsoft.VisualBasic.FirstDayOfWeek members, from Saturday back to Sunday.
        /// </summary>
        public static StringAtom z1255 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Saturday");
        public static StringAtom m250 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Friday");
        public static StringAtom z1245 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Thursday");
        public static StringAtom m240 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Wednesday");
        public static StringAtom z1235 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Tuesday");
        public static StringAtom m230 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Monday");
        public static StringAtom z1225 = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek.Sunday");
        /// <summary>
        /// Seven DialogResult member paths, then the upper-case word TYPEMAPS, then the type path
        /// System.Windows.Forms.DialogResult.
        /// </summary>
        public static StringAtom z1217 = new StringAtom("System.Windows.Forms.DialogResult.No");
        public static StringAtom m212 = new StringAtom("System.Windows.Forms.DialogResult.Yes");
        public static StringAtom z1207 = new StringAtom("System.Windows.Forms.DialogResult.Ignore");
        public static StringAtom m202 = new StringAtom("System.Windows.Forms.DialogResult.Retry");
        public static StringAtom z1197 = new StringAtom("System.Windows.Forms.DialogResult.Abort");
        public static StringAtom m192 = new StringAtom("System.Windows.Forms.DialogResult.Cancel");
        public static StringAtom z1187 = new StringAtom("System.Windows.Forms.DialogResult.OK");
        public static StringAtom z1181 = new StringAtom("TYPEMAPS");
        public static StringAtom z1179 = new StringAtom("System.Windows.Forms.DialogResult");
        /// <summary>
        /// ACTIVEXTOINTRINSIC is the tail of the VB6ACTIVEXTOINTRINSIC text stored earlier. An
        /// exact match on one never matches the other.
        /// </summary>
        public static StringAtom m178 = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// Nineteen MsgBoxStyle member names. YesNo is a prefix of YesNoCancel and DefaultButton1
        /// through DefaultButton3 share a prefix, so these atoms are told apart only by their full
        /// text.
        /// </summary>
        public static StringAtom z1171 = new StringAtom("MsgBoxStyle.MsgBoxRtlReading");
        public static StringAtom m166 = new StringAtom("MsgBoxStyle.MsgBoxRight");
        public static StringAtom z1161 = new StringAtom("MsgBoxStyle.MsgBoxSetForeground");
        public static StringAtom m156 = new StringAtom("MsgBoxStyle.MsgBoxHelp");
        public static StringAtom z1151 = new StringAtom("MsgBoxStyle.SystemModal");
        public static StringAtom m146 = new StringAtom("MsgBoxStyle.ApplicationModal");
        public static StringAtom m138 = new StringAtom("MsgBoxStyle.DefaultButton3");
        public static StringAtom z1133 = new StringAtom("MsgBoxStyle.DefaultButton2");
        public static StringAtom m128 = new StringAtom("MsgBoxStyle.DefaultButton1");
        public static StringAtom z1123 = new StringAtom("MsgBoxStyle.Information");
        public static StringAtom m118 = new StringAtom("MsgBoxStyle.Exclamation");
        public static StringAtom z1113 = new StringAtom("MsgBoxStyle.Question");
        public static StringAtom m108 = new StringAtom("MsgBoxStyle.Critical");
        public static StringAtom z1103 = new StringAtom("MsgBoxStyle.RetryCancel");
        public static StringAtom m98 = new StringAtom("MsgBoxStyle.YesNo");
        public static StringAtom z193 = new StringAtom("MsgBoxStyle.YesNoCancel");
        public static StringAtom m88 = new StringAtom("MsgBoxStyle.AbortRetryIgnore");
        public static StringAtom z183 = new StringAtom("MsgBoxStyle.OKCancel");
        public static StringAtom m78 = new StringAtom("MsgBoxStyle.OKOnly");
        /// <summary>
        /// Three FirstWeekOfYear members in short form: FirstFullWeek, FirstFourDays and Jan1.
        /// </summary>
        public static StringAtom z173 = new StringAtom("FirstWeekOfYear.FirstFullWeek");
        public static StringAtom m68 = new StringAtom("FirstWeekOfYear.FirstFourDays");
        public static StringAtom z163 = new StringAtom("FirstWeekOfYear.Jan1");
        /// <summary>
        /// Seven day names under the prefix System.FirstDayOfWeek. These are a different text from
        /// the Microsoft.VisualBasic.FirstDayOfWeek group above, so an atom from one group never
        /// equals an atom from the other.
        /// </summary>
        public static StringAtom m58 = new StringAtom("System.FirstDayOfWeek.Saturday");
        public static StringAtom z153 = new StringAtom("System.FirstDayOfWeek.Friday");
        public static StringAtom m48 = new StringAtom("System.FirstDayOfWeek.Thursday");
        public static StringAtom z143 = new StringAtom("System.FirstDayOfWeek.Wednesday");
        public static StringAtom m38 = new StringAtom("System.FirstDayOfWeek.Tuesday");
        public static StringAtom z133 = new StringAtom("System.FirstDayOfWeek.Monday");
        public static StringAtom m28 = new StringAtom("System.FirstDayOfWeek.Sunday");
        /// <summary>
        /// vbUseSystemDayOfWeek, then FirstWeekOfYear.System, the fourth short FirstWeekOfYear
        /// member in this file and the last field of the class.
        /// </summary>
        public static StringAtom z123 = new StringAtom("vbUseSystemDayOfWeek");
        public static StringAtom m16 = new StringAtom("FirstWeekOfYear.System");
	}
}
