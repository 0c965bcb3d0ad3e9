/*
 * Collects shared constants for upgrade maps that deal with the Outlook interop types. SymbolAtoms
 * looks up each symbol name once, through the runtime's symbol table, and OutlookLiterals builds
 * string atoms for interop type and member names and declares compound slots that begin as null.
 * Both classes contain only public static fields, none of them readonly, so no instance is ever
 * needed and any code can read a field directly or assign a new value that every later reader then
 * sees. Static field initializers run once per type, in declaration order, before any field of
 * that type is first read.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.OutlookInterop{
	/// <summary>
	/// Applying Serializable to a class whose fields are all static means a serialized instance
	/// carries no field data, because static fields are never part of an object's serialized state.
	/// </summary>
	[Serializable()]
	public class SymbolAtoms
	{
		/// <summary>
		/// Each initializer passes its exact text to getSymbol, including any leading colon,
		/// ampersand or arrow and any trailing question mark, so the text must match character for
		/// character the names the maps use; editing one character looks up a different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded"); 
		/// <summary>
		/// Keyword texts keep the leading colon as part of the name passed to the lookup, so
		/// IdKeyword, DotKeyword, FuncallKeyword and ConstructorKeyword are looked up with the
		/// colon and not by the bare word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res"); 
		/// <summary>
		/// DotKeyword uses the colon form, while DotMarker further down uses the ampersand form of
		/// the same word; the two are separate lookups with different texts and must not be
		/// swapped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImport=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addimport"); 
		/// <summary>
		/// The ampersand-prefixed texts here and in ParamListMarker and DotMarker are looked up
		/// with the ampersand included, so they are kept distinct from any plain-word symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionTag=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarker=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list"); 
		/// <summary>
		/// This group of seven names ending in a question mark pairs one to one with the seven
		/// plain names declared after ParamsKeyword, profilename through profileinfo; adding or
		/// renaming one side without the other breaks that pairing for any code that relies on it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfileNamePredicate=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("profilename?"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfilePasswordPredicate=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("profilepassword?"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShowDialogPredicate=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("showdialog?"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSessionPredicate=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newsession?"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentWindowPredicate=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parentwindow?"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoMailPredicate=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nomail?"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfileInfoPredicate=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("profileinfo?"); 
		/// <summary>
		/// ParamsKeyword has no colon or ampersand, so it is looked up as a plain word even though
		/// its neighbours are keywords and predicates.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsKeyword=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params"); 
		/// <summary>
		/// Plain counterparts of the question-mark predicates above, declared in the reverse order;
		/// since each initializer only performs its own lookup, the order of these lines has no
		/// effect on the values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfileInfo=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("profileinfo"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoMail=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nomail"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentWindow=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parentwindow"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSession=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newsession"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShowDialog=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("showdialog"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfilePassword=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("profilepassword"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfileName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("profilename"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot"); 
		/// <summary>
		/// Single-letter texts such as this one and those of ESymbol and XSymbol are looked up
		/// exactly as written, in lower case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YTag=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ESymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator"); 
		/// <summary>
		/// Hyphenated texts like this one are passed whole, with the hyphens, as a single symbol
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first"); 
		/// <summary>
		/// The asterisks and the spelling belong to the looked-up text itself, so this field must
		/// keep exactly this text for the lookup to find the same name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*"); 
	}
	/// <summary>
	/// Serializable here has the same effect as on SymbolAtoms: every field is static, so an
	/// instance serializes with no field data.
	/// </summary>
	[Serializable()]
	public class OutlookLiterals
	{
		/// <summary>
		/// These ReservedCompound fields all start as null and nothing in this class assigns them,
		/// so reading one yields null until some code stores a compound in it; callers must assign
		/// first or check for null. The numeric suffixes are part of the names only; the fields are
		/// not ordered by them, and since every initializer is a constant null, reordering the
		/// declarations changes nothing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1625=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound622=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound554=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1547=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1545=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1503=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1501=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1479=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1459=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1457=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1393=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound388=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1387=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound384=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1379=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1375=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound332=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound330=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound288=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1257=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1255=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound216=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound208=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1177=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound172=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1167=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound160=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound158=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1119=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound106=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound46=null; 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound143=null; 
		/// <summary>
		/// Unlike SymbolAtoms, each string field here calls the StringAtom constructor, so every
		/// field holds its own new object created once at type initialization and shared by all
		/// readers; two fields given equal text would still be separate objects.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LogonText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Logon"); 
		/// <summary>
		/// OutlookNamespaceName is the prefix of the full type-name strings in
		/// OutlookNameSpaceType, OutlookRecipientsType, OutlookRecipientType, OutlookMailItemType
		/// and OutlookAttachmentsType, but those fields repeat the text instead of building on this
		/// one, so a change to the namespace text must be made in all six places.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlookNamespaceName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LogoffText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Logoff"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlookNameSpaceType=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.NameSpace"); 
		/// <summary>
		/// Member-name texts such as ResolveAll, Address, AddMultiple and Item are stored with
		/// their exact capitalization, since string atoms keep the text as given.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResolveAllText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResolveAll"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddressText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Address"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddressEntryText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddressEntry"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddMultipleText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMultiple"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item"); 
		/// <summary>
		/// Separator holds a single semicolon, and RegexSplitName holds the fully qualified method
		/// name as plain text rather than a reference to the method, so the text must stay in its
		/// dotted form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Separator=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RegexSplitName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.RegularExpressions.Regex.Split"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmailText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("email"); 
		/// <summary>
		/// OutlookRecipientsType and OutlookRecipientType differ only by the trailing s, and
		/// likewise RecipientsText differs from RecipientType naming; keep the plural and singular
		/// texts apart when editing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlookRecipientsType=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.Recipients"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResolveText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resolve"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlookRecipientType=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.Recipient"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubjectText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Subject"); 
		/// <summary>
		/// SendText, RecipientsText, ItemPropertiesText, AttachmentsText and SubjectText hold bare
		/// member names without any type prefix, unlike the Outlook type fields beside them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SendText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Send"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecipientsText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recipients"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemPropertiesText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemProperties"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttachmentsText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attachments"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlookMailItemType=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.MailItem"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type"); 
		/// <summary>
		/// TypeMapsText and ActiveXToIntrinsicText are written entirely in upper case, unlike the
		/// other member-name texts, and keep that case exactly as given.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlookAttachmentsType=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.Attachments"); 
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC"); 
		/// <summary>
		/// BlankAtom holds an atom with zero-length text; like every other field in this class it
		/// is a single instance created during type initialization and shared by all readers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankAtom=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(""); 
	}
}
