/*
 * Holds a fixed set of shared s-expression atoms naming members of the classic ASP object model,
 * the WebClass runtime library and its error constants, plus a few .NET calls and two lowercase
 * words. Most names come in pairs: a bare member name such as "LCID" and a dotted, qualified form
 * such as "ASPTypeLibrary.Response.LCID". Every member is a public static field, created once when
 * the type is initialized and then read through the class rather than through an instance. None of
 * the fields is readonly, so any code can replace an atom for every reader. The trailing Compound
 * fields have no initializer and hold null until code elsewhere assigns them.
 */
using System;
using System.Text;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures8
{
	/// <summary> Class : WebClassNames </summary>
	[Serializable] public class WebClassNames
	{
		#region Initializer
		/// <summary>
		/// The constructor does nothing, and the class declares no instance fields, so an instance
		/// carries no state. Static fields are not part of an object's serialized data, so
		/// serializing an instance under the Serializable attribute stores none of the atoms below.
		/// </summary>
		public WebClassNames()
		{
		}
		#endregion

		/// <summary>
		/// This pair shows the pattern most later fields repeat. The first field holds the bare
		/// member name, and the next holds the same member qualified by library and object, here
		/// Server inside ASPTypeLibrary. No initializer reads another field, so their textual order
		/// does not change any value.
		/// </summary>
		public static StringAtom GetLastErrorAtom = new StringAtom("GetLastError");
		
		public static StringAtom ServerGetLastErrorAtom = new StringAtom("ASPTypeLibrary.Server.GetLastError");
		
		/// <summary>
		/// This is a qualified name with no bare "Value" next to it; the bare ValueAtom is declared
		/// further down and is shared by the Session and Application forms.
		/// </summary>
		public static StringAtom SessionValueAtom = new StringAtom("ASPTypeLibrary.Session.Value");
		
		/// <summary>
		/// These are the bare and qualified names of the LCID property; the qualified text places
		/// it under Response.
		/// </summary>
		public static StringAtom LcidAtom = new StringAtom("LCID");
		
		public static StringAtom ResponseLcidAtom = new StringAtom("ASPTypeLibrary.Response.LCID");
		
		/// <summary>
		/// The same pairing for CodePage, again qualified under Response.
		/// </summary>
		public static StringAtom CodePageAtom = new StringAtom("CodePage");
		
		public static StringAtom ResponseCodePageAtom = new StringAtom("ASPTypeLibrary.Response.CodePage");
		
		/// <summary>
		/// This names a .NET framework call in dotted form rather than an ASP member, and it has no
		/// bare partner.
		/// </summary>
		public static StringAtom UnicodeGetBytesAtom = new StringAtom("System.Text.UnicodeEncoding.Unicode.GetBytes");
		
		public static StringAtom ResponseBinaryWriteAtom = new StringAtom("ASPTypeLibrary.Response.BinaryWrite");
		
		/// <summary>
		/// The IVariantDictionary Remove member appears only qualified here, and the bare "Remove"
		/// is declared near the WebItemProperties names. RemoveAll gets both forms just below.
		/// </summary>
		public static StringAtom VariantDictionaryRemoveAtom = new StringAtom("ASPTypeLibrary.IVariantDictionary.Remove");
		
		public static StringAtom RemoveAllAtom = new StringAtom("RemoveAll");
		
		public static StringAtom VariantDictionaryRemoveAllAtom = new StringAtom("ASPTypeLibrary.IVariantDictionary.RemoveAll");
		
		/// <summary>
		/// "Get" and "Keys" are bare names with no qualified partner in this class.
		/// </summary>
		public static StringAtom GetAtom = new StringAtom("Get");
		
		public static StringAtom KeysAtom = new StringAtom("Keys");
		
		/// <summary>
		/// Each StaticObjects name exists in two qualified forms: one routed through
		/// IVariantDictionary with Session or Application inserted, and one directly under Session
		/// or Application.
		/// </summary>
		public static StringAtom VariantDictionarySessionStaticObjectsAtom = new StringAtom("ASPTypeLibrary.IVariantDictionary.Session.StaticObjects");
		
		public static StringAtom VariantDictionaryApplicationStaticObjectsAtom = new StringAtom("ASPTypeLibrary.IVariantDictionary.Application.StaticObjects");
		
		public static StringAtom SessionStaticObjectsAtom = new StringAtom("ASPTypeLibrary.Session.StaticObjects");
		
		public static StringAtom ApplicationStaticObjectsAtom = new StringAtom("ASPTypeLibrary.Application.StaticObjects");
		
		/// <summary>
		/// This is the qualified Key member of IVariantDictionary; the bare "Key" is declared a few
		/// fields below, next to its IRequestDictionary counterpart.
		/// </summary>
		public static StringAtom VariantDictionaryKeyAtom = new StringAtom("ASPTypeLibrary.IVariantDictionary.Key");
		
		/// <summary>
		/// The Contents names follow the same two-form scheme as StaticObjects above.
		/// </summary>
		public static StringAtom VariantDictionarySessionContentsAtom = new StringAtom("ASPTypeLibrary.IVariantDictionary.Session.Contents");
		
		public static StringAtom SessionContentsAtom = new StringAtom("ASPTypeLibrary.Session.Contents");
		
		public static StringAtom VariantDictionaryApplicationContentsAtom = new StringAtom("ASPTypeLibrary.IVariantDictionary.Application.Contents");
		
		public static StringAtom ApplicationContentsAtom = new StringAtom("ASPTypeLibrary.Application.Contents");
		
		public static StringAtom VariantDictionaryItemAtom = new StringAtom("ASPTypeLibrary.IVariantDictionary.Item");
		
		/// <summary>
		/// GetKey has only a bare form, while Key has a bare form plus qualified forms under both
		/// IVariantDictionary and IRequestDictionary.
		/// </summary>
		public static StringAtom GetKeyAtom = new StringAtom("GetKey");
		
		public static StringAtom KeyAtom = new StringAtom("Key");
		
		public static StringAtom RequestDictionaryKeyAtom = new StringAtom("ASPTypeLibrary.IRequestDictionary.Key");
		
		/// <summary>
		/// Unlike the surrounding member names, these two are lowercase words, and the second ends
		/// in an exclamation mark. Their text is stored exactly as written, so anything compared
		/// against them must match that spelling and case.
		/// </summary>
		public static StringAtom LetAtom = new StringAtom("let");
		
		public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
		
		public static StringAtom ValueAtom = new StringAtom("Value");
		
		/// <summary>
		/// The Cookies names pair an IRequestDictionary-routed form with a direct form, once for
		/// Response and once for Request.
		/// </summary>
		public static StringAtom RequestDictionaryResponseCookiesAtom = new StringAtom("ASPTypeLibrary.IRequestDictionary.Response.Cookies");
		
		public static StringAtom ResponseCookiesAtom = new StringAtom("ASPTypeLibrary.Response.Cookies");
		
		public static StringAtom RequestDictionaryRequestCookiesAtom = new StringAtom("ASPTypeLibrary.IRequestDictionary.Request.Cookies");
		
		public static StringAtom RequestCookiesAtom = new StringAtom("ASPTypeLibrary.Request.Cookies");
		
		public static StringAtom RequestDictionaryItemAtom = new StringAtom("ASPTypeLibrary.IRequestDictionary.Item");
		
		/// <summary>
		/// The bare and qualified texts differ here. The bare atom reads "MajorVersion" while the
		/// qualified one ends in "MajorVer", so the qualified form cannot be built by prefixing the
		/// bare name. The minor-version pair below differs the same way.
		/// </summary>
		public static StringAtom MajorVersionAtom = new StringAtom("MajorVersion");
		
		public static StringAtom BrowserTypeMajorVersionAtom = new StringAtom("ASPTypeLibrary.BrowserType.MajorVer");
		
		public static StringAtom MinorVersionAtom = new StringAtom("MinorVersion");
		
		public static StringAtom BrowserTypeMinorVersionAtom = new StringAtom("ASPTypeLibrary.BrowserType.MinorVer");
		
		/// <summary>
		/// This is the Application counterpart of SessionValueAtom, also qualified only.
		/// </summary>
		public static StringAtom ApplicationValueAtom = new StringAtom("ASPTypeLibrary.Application.Value");
		
		/// <summary>
		/// This begins the ASPError members: Source, Number and Description appear only in
		/// qualified form, while Line, File, Column, Category, ASPDescription and ASPCode each have
		/// a bare partner.
		/// </summary>
		public static StringAtom AspErrorSourceAtom = new StringAtom("ASPTypeLibrary.ASPError.Source");
		
		public static StringAtom AspErrorNumberAtom = new StringAtom("ASPTypeLibrary.ASPError.Number");
		
		public static StringAtom LineAtom = new StringAtom("Line");
		
		public static StringAtom AspErrorLineAtom = new StringAtom("ASPTypeLibrary.ASPError.Line");
		
		public static StringAtom FileAtom = new StringAtom("File");
		
		public static StringAtom AspErrorFileAtom = new StringAtom("ASPTypeLibrary.ASPError.File");
		
		public static StringAtom AspErrorDescriptionAtom = new StringAtom("ASPTypeLibrary.ASPError.Description");
		
		public static StringAtom ColumnAtom = new StringAtom("Column");
		
		public static StringAtom AspErrorColumnAtom = new StringAtom("ASPTypeLibrary.ASPError.Column");
		
		public static StringAtom CategoryAtom = new StringAtom("Category");
		
		public static StringAtom AspErrorCategoryAtom = new StringAtom("ASPTypeLibrary.ASPError.Category");
		
		public static StringAtom AspDescriptionAtom = new StringAtom("ASPDescription");
		
		public static StringAtom AspErrorAspDescriptionAtom = new StringAtom("ASPTypeLibrary.ASPError.ASPDescription");
		
		/// <summary>
		/// "ASPError" is the bare type name itself, placed between member pairs.
		/// </summary>
		public static StringAtom AspErrorAtom = new StringAtom("ASPError");
		
		public static StringAtom AspCodeAtom = new StringAtom("ASPCode");
		
		public static StringAtom AspErrorAspCodeAtom = new StringAtom("ASPTypeLibrary.ASPError.ASPCode");
		
		/// <summary>
		/// From here to the ErrorConstants atom, each error name comes as a bare "wcrErr"
		/// identifier followed by the same identifier qualified as WebClassLibrary.ErrorConstants.
		/// Both texts in a pair carry identical spelling after the prefix.
		/// </summary>
		public static StringAtom RuntimeNotInstalledErrorAtom = new StringAtom("wcrErrWebClassRuntimeNotInstalledCorrectly");
		
		public static StringAtom RuntimeNotInstalledErrorConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrWebClassRuntimeNotInstalledCorrectly");
		
		public static StringAtom SystemErrorAtom = new StringAtom("wcrErrSystemError");
		
		public static StringAtom SystemErrorConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrSystemError");
		
		public static StringAtom ReadonlyAtRuntimeAtom = new StringAtom("wcrErrReadonlyAtRuntime");
		
		public static StringAtom ReadonlyAtRuntimeConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrReadonlyAtRuntime");
		
		public static StringAtom PrefixStringTooLargeAtom = new StringAtom("wcrErrPrefixStringTooLarge");
		
		public static StringAtom PrefixStringTooLargeConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrPrefixStringTooLarge");
		
		public static StringAtom NotInternalWebItemAtom = new StringAtom("wcrErrNotInternalWebitem");
		
		public static StringAtom NotInternalWebItemConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrNotInternalWebitem");
		
		public static StringAtom NextCannotEqualCurrentAtom = new StringAtom("wcrErrNextCannotEqualCurrent");
		
		public static StringAtom NextCannotEqualCurrentConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrNextCannotEqualCurrent");
		
		public static StringAtom InvalidWebItemInUrlAtom = new StringAtom("wcrErrInvalidWebItemInUrl");
		
		public static StringAtom InvalidWebItemInUrlConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrInvalidWebItemInUrl");
		
		public static StringAtom InvalidTokenStartCharAtom = new StringAtom("wcrErrInvalidTokenStartChar");
		
		public static StringAtom InvalidTokenStartCharConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrInvalidTokenStartChar");
		
		public static StringAtom InvalidHtmlPathAtom = new StringAtom("wcrErrInvalidHtmlPath");
		
		public static StringAtom InvalidHtmlPathConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrInvalidHtmlPath");
		
		public static StringAtom ExceptionErrorAtom = new StringAtom("wcrErrException");
		
		public static StringAtom ExceptionErrorConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrException");
		
		public static StringAtom DanglingXmlTagAtom = new StringAtom("wcrErrDanglingXmlTag");
		
		public static StringAtom DanglingXmlTagConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrDanglingXmlTag");
		
		public static StringAtom CannotSetNextItemNowAtom = new StringAtom("wcrErrCannotSetNextItemNow");
		
		public static StringAtom CannotSetNextItemNowConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrCannotSetNextItemNow");
		
		public static StringAtom CannotReadHtmlAtom = new StringAtom("wcrErrCannotReadHtml");
		
		public static StringAtom CannotReadHtmlConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrCannotReadHtml");
		
		public static StringAtom CannotIdentifyIisVersionAtom = new StringAtom("wcrErrCannotIndentifyIISVersion");
		
		public static StringAtom CannotIdentifyIisVersionConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrCannotIndentifyIISVersion");
		
		public static StringAtom AspBrowserTypeNotInstalledAtom = new StringAtom("wcrErrASPBrowserTypeNotInstalledCorrectly");
		
		public static StringAtom AspBrowserTypeNotInstalledConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrASPBrowserTypeNotInstalledCorrectly");
		
		/// <summary>
		/// This is the bare name of the ErrorConstants container, declared after all its members.
		/// </summary>
		public static StringAtom ErrorConstantsAtom = new StringAtom("ErrorConstants");
		
		/// <summary>
		/// This error constant has only its qualified form; no bare
		/// "wcrErrAccessDeniedHtmlTemplate" atom exists in this class.
		/// </summary>
		public static StringAtom AccessDeniedHtmlTemplateConstantAtom = new StringAtom("WebClassLibrary.ErrorConstants.wcrErrAccessDeniedHtmlTemplate");
		
		public static StringAtom RemoveAtom = new StringAtom("Remove");
		
		/// <summary>
		/// The WebItemProperties members Remove, Item and Clear each pair a bare name with a
		/// WebClassLibrary-qualified one. The bare "WebItemProperties" type name sits between them.
		/// </summary>
		public static StringAtom WebItemPropertiesRemoveAtom = new StringAtom("WebClassLibrary.WebItemProperties.Remove");
		
		public static StringAtom ItemAtom = new StringAtom("Item");
		
		public static StringAtom WebItemPropertiesItemAtom = new StringAtom("WebClassLibrary.WebItemProperties.Item");
		
		public static StringAtom WebItemPropertiesAtom = new StringAtom("WebItemProperties");
		
		public static StringAtom ClearAtom = new StringAtom("Clear");
		
		public static StringAtom WebItemPropertiesClearAtom = new StringAtom("WebClassLibrary.WebItemProperties.Clear");
		
		/// <summary>
		/// The bare "Source" atom is declared here beside the WebClassError form, but its text also
		/// matches the last segment of AspErrorSourceAtom above.
		/// </summary>
		public static StringAtom SourceAtom = new StringAtom("Source");
		
		public static StringAtom WebClassErrorSourceAtom = new StringAtom("WebClassLibrary.WebClassError.Source");
		
		/// <summary>
		/// This is the only IntegerAtom in the class. It holds -1 as a 64-bit long, given by the L
		/// suffix, rather than as the text "-1".
		/// </summary>
		public static IntegerAtom MinusOneAtom = new IntegerAtom(-1L);
		
		/// <summary>
		/// WebClassErrorAtom holds the type name "WebClassError", while WebClassErrorMemberAtom
		/// further down holds the Error member of WebClass. The similar field names refer to
		/// different texts.
		/// </summary>
		public static StringAtom WebClassErrorAtom = new StringAtom("WebClassError");
		
		public static StringAtom NumberAtom = new StringAtom("Number");
		
		public static StringAtom WebClassErrorNumberAtom = new StringAtom("WebClassLibrary.WebClassError.Number");
		
		public static StringAtom DescriptionAtom = new StringAtom("Description");
		
		public static StringAtom WebClassErrorDescriptionAtom = new StringAtom("WebClassLibrary.WebClassError.Description");
		
		/// <summary>
		/// URLFor and URLData are members of WebClass, each with a bare and a qualified form; the
		/// capitalisation "URL" is kept in the text.
		/// </summary>
		public static StringAtom UrlForAtom = new StringAtom("URLFor");
		
		public static StringAtom WebClassUrlForAtom = new StringAtom("WebClassLibrary.WebClass.URLFor");
		
		public static StringAtom UrlDataAtom = new StringAtom("URLData");
		
		public static StringAtom WebClassUrlDataAtom = new StringAtom("WebClassLibrary.WebClass.URLData");
		
		/// <summary>
		/// This is another .NET call in dotted form, with no bare partner.
		/// </summary>
		public static StringAtom DebugWriteLineAtom = new StringAtom("System.Diagnostics.Debug.WriteLine");
		
		public static StringAtom TraceAtom = new StringAtom("Trace");
		
		public static StringAtom WebClassTraceAtom = new StringAtom("WebClassLibrary.WebClass.Trace");
		
		/// <summary>
		/// The property name is qualified under WebClass. The two members below it,
		/// wcRetainInstance and wcNoState, are qualified under StateManagement instead, and the
		/// bare "StateManagement" sits between them.
		/// </summary>
		public static StringAtom WebClassStateManagementAtom = new StringAtom("WebClassLibrary.WebClass.StateManagement");
		
		public static StringAtom RetainInstanceAtom = new StringAtom("wcRetainInstance");
		
		public static StringAtom StateManagementRetainInstanceAtom = new StringAtom("WebClassLibrary.StateManagement.wcRetainInstance");
		
		public static StringAtom StateManagementAtom = new StringAtom("StateManagement");
		
		public static StringAtom NoStateAtom = new StringAtom("wcNoState");
		
		public static StringAtom StateManagementNoStateAtom = new StringAtom("WebClassLibrary.StateManagement.wcNoState");
		
		/// <summary>
		/// Session, Server, Response, Request and Application are each paired with a
		/// WebClass-qualified form. The bare "Response" is declared much later, and that ordering
		/// has no effect on the values.
		/// </summary>
		public static StringAtom SessionAtom = new StringAtom("Session");
		
		public static StringAtom WebClassSessionAtom = new StringAtom("WebClassLibrary.WebClass.Session");
		
		public static StringAtom ServerAtom = new StringAtom("Server");
		
		public static StringAtom WebClassServerAtom = new StringAtom("WebClassLibrary.WebClass.Server");
		
		public static StringAtom WebClassResponseAtom = new StringAtom("WebClassLibrary.WebClass.Response");
		
		public static StringAtom RequestAtom = new StringAtom("Request");
		
		public static StringAtom WebClassRequestAtom = new StringAtom("WebClassLibrary.WebClass.Request");
		
		/// <summary>
		/// ReleaseInstance, NextItem and NameInURL follow the bare-then-qualified pattern under
		/// WebClass.
		/// </summary>
		public static StringAtom ReleaseInstanceAtom = new StringAtom("ReleaseInstance");
		
		public static StringAtom WebClassReleaseInstanceAtom = new StringAtom("WebClassLibrary.WebClass.ReleaseInstance");
		
		public static StringAtom NextItemAtom = new StringAtom("NextItem");
		
		public static StringAtom WebClassNextItemAtom = new StringAtom("WebClassLibrary.WebClass.NextItem");
		
		public static StringAtom NameInUrlAtom = new StringAtom("NameInURL");
		
		public static StringAtom WebClassNameInUrlAtom = new StringAtom("WebClassLibrary.WebClass.NameInURL");
		
		/// <summary>
		/// The qualified WebClass Name has no bare partner beside it; the bare "Name" further down
		/// is paired with WebItem instead.
		/// </summary>
		public static StringAtom WebClassNameAtom = new StringAtom("WebClassLibrary.WebClass.Name");
		
		public static StringAtom ErrorAtom = new StringAtom("Error");
		
		/// <summary>
		/// "WebClass" is the bare type name, placed between the bare "Error" and its
		/// WebClass-qualified form.
		/// </summary>
		public static StringAtom WebClassAtom = new StringAtom("WebClass");
		
		public static StringAtom WebClassErrorMemberAtom = new StringAtom("WebClassLibrary.WebClass.Error");
		
		/// <summary>
		/// The bare side here is itself dotted, "Request.Browser", and it is paired with a
		/// qualified member named BrowserType rather than Browser.
		/// </summary>
		public static StringAtom RequestBrowserAtom = new StringAtom("Request.Browser");
		
		public static StringAtom WebClassBrowserTypeAtom = new StringAtom("WebClassLibrary.WebClass.BrowserType");
		
		public static StringAtom ApplicationAtom = new StringAtom("Application");
		
		public static StringAtom WebClassApplicationAtom = new StringAtom("WebClassLibrary.WebClass.Application");
		
		/// <summary>
		/// These five qualified names refer to the _IWebItem members, and the WebItem block below
		/// repeats the same members under WebItem. Both spellings are therefore available as
		/// separate atoms.
		/// </summary>
		public static StringAtom IWebItemWriteTemplateAtom = new StringAtom("WebClassLibrary._IWebItem.WriteTemplate");
		
		public static StringAtom IWebItemTagPrefixAtom = new StringAtom("WebClassLibrary._IWebItem.TagPrefix");
		
		public static StringAtom IWebItemReScanReplacementsAtom = new StringAtom("WebClassLibrary._IWebItem.ReScanReplacements");
		
		public static StringAtom IWebItemPropertiesAtom = new StringAtom("WebClassLibrary._IWebItem.Properties");
		
		public static StringAtom IWebItemNameAtom = new StringAtom("WebClassLibrary._IWebItem.Name");
		
		public static StringAtom ResponseAtom = new StringAtom("Response");
		
		/// <summary>
		/// Each WebItem member name from here to the end of the string atoms pairs a bare name with
		/// its WebClassLibrary.WebItem form. The bare "WebItem" type name is placed before the
		/// Properties member.
		/// </summary>
		public static StringAtom WriteTemplateAtom = new StringAtom("WriteTemplate");
		
		public static StringAtom WebItemWriteTemplateAtom = new StringAtom("WebClassLibrary.WebItem.WriteTemplate");
		
		public static StringAtom TagPrefixAtom = new StringAtom("TagPrefix");
		
		public static StringAtom WebItemTagPrefixAtom = new StringAtom("WebClassLibrary.WebItem.TagPrefix");
		
		public static StringAtom ReScanReplacementsAtom = new StringAtom("ReScanReplacements");
		
		public static StringAtom WebItemReScanReplacementsAtom = new StringAtom("WebClassLibrary.WebItem.ReScanReplacements");
		
		public static StringAtom PropertiesAtom = new StringAtom("Properties");
		
		public static StringAtom WebItemAtom = new StringAtom("WebItem");
		
		public static StringAtom WebItemPropertiesMemberAtom = new StringAtom("WebClassLibrary.WebItem.Properties");
		
		public static StringAtom NameAtom = new StringAtom("Name");
		
		public static StringAtom WebItemNameAtom = new StringAtom("WebClassLibrary.WebItem.Name");
		
		public static StringAtom EmptyStringAtom = new StringAtom("");


		/// <summary>
		/// Each Compound field from here on has no initializer, so it starts as null, the default
		/// for a reference type, and nothing in this class assigns it. Reading one before other
		/// code sets it yields null.
		/// </summary>
		public static Compound UnsetCompound01;
		

		public static Compound UnsetCompound02;
		

		public static Compound UnsetCompound03;
		

		public static Compound UnsetCompound04;
		

		public static Compound UnsetCompound05;
		

		public static Compound UnsetCompound06;
		

		public static Compound UnsetCompound07;
		

		public static Compound UnsetCompound08;
		

		public static Compound UnsetCompound09;
		

		public static Compound UnsetCompound10;
		

		public static Compound UnsetCompound11;
		

		public static Compound UnsetCompound12;
		

		public static Compound UnsetCompound13;
		

		public static Compound UnsetCompound14;
		

		public static Compound UnsetCompound15;
		

		public static Compound UnsetCompound16;
		

		public static Compound UnsetCompound17;
		

		public static Compound UnsetCompound18;
		

		public static Compound UnsetCompound19;
		

		public static Compound UnsetCompound20;
		

		public static Compound UnsetCompound21;
		

		public static Compound UnsetCompound22;
		

		public static Compound UnsetCompound23;
		

		public static Compound UnsetCompound24;
		

		public static Compound UnsetCompound25;
		

		public static Compound UnsetCompound26;
		

		public static Compound UnsetCompound27;
		

		public static Compound UnsetCompound28;
		

		public static Compound UnsetCompound29;
		

		public static Compound UnsetCompound30;
		

		public static Compound UnsetCompound31;
		

		public static Compound UnsetCompound32;
		

		public static Compound UnsetCompound33;
		

		public static Compound UnsetCompound34;
		

		public static Compound UnsetCompound35;
		

		public static Compound UnsetCompound36;
		

		public static Compound UnsetCompound37;
		

		public static Compound UnsetCompound38;
		

		public static Compound UnsetCompound39;
		

		public static Compound UnsetCompound40;
		

		public static Compound UnsetCompound41;
		

		public static Compound UnsetCompound42;
		

		public static Compound UnsetCompound43;
		

		public static Compound UnsetCompound44;
		

		public static Compound UnsetCompound45;
		

		public static Compound UnsetCompound46;
		

		public static Compound UnsetCompound47;
		

		public static Compound UnsetCompound48;
		

		public static Compound UnsetCompound49;
		

		public static Compound UnsetCompound50;
		

		public static Compound UnsetCompound51;
		

		public static Compound UnsetCompound52;
		

		public static Compound UnsetCompound53;
		

		/// <summary>
		/// This is the last of the 54 Compound fields. Like every field above, it is static and
		/// writable, so one assignment replaces the value seen by all threads in the process.
		/// </summary>
		public static Compound UnsetCompound54;
		
	}
}
