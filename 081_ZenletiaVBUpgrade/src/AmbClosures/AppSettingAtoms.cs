/*
 * Builds the fixed atoms of a Lisp runtime once and keeps them in public static fields.
 * LispSymbols asks SymbolTable.getSymbol for each symbol by its text. AppSettingAtoms creates
 * string and character atoms directly with new. Static initializers run once, in the order
 * written, before a field is first read, and every reader then shares the same objects. The fields
 * are not readonly, so assigning one changes what every later reader sees. Neither class has
 * instance state, and the only constructors are the empty public ones.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.AmbClosures
{
   //------------------- GLOBAL SYMBOLS --------------------
   [Serializable]public class LispSymbols 
   {
      /// <summary>
      /// An instance holds no data of its own, since every member is static. Serializable therefore
      /// carries nothing when an instance is serialized, because static fields are not part of an
      /// object's serialized state.
      /// </summary>
      public LispSymbols() : base() {}
      /// <summary>
      /// The symbol text passed to getSymbol, not the field name, is what Lisp code sees. Here the
      /// field says Indentation while the text is "*deff-identation*", so any lookup by text must
      /// use that exact spelling.
      /// </summary>
      static public SymbolAtom DeffIndentation /*'*deff-identation**/ = SymbolTable.getSymbol("*deff-identation*");
      static public SymbolAtom EvalDepthFirst /*'eval-depth-first*/ = SymbolTable.getSymbol("eval-depth-first");
      static public SymbolAtom Result /*result*/ = SymbolTable.getSymbol("result");
      static public SymbolAtom Eval /*'eval*/ = SymbolTable.getSymbol("eval");
      /// <summary>
      /// Single-letter symbols such as x, k, v, y and z are fetched like any other. The Variable
      /// suffix belongs to the field name only; the symbol text is the bare letter.
      /// </summary>
      static public SymbolAtom XVariable /*x*/ = SymbolTable.getSymbol("x");
      static public SymbolAtom NewRest /*'new-rest*/ = SymbolTable.getSymbol("new-rest");
      static public SymbolAtom MapSegment /*'map-segment*/ = SymbolTable.getSymbol("map-segment");
      static public SymbolAtom Rest /*'rest*/ = SymbolTable.getSymbol("rest");
      static public SymbolAtom Functor /*functor*/ = SymbolTable.getSymbol("functor");
      static public SymbolAtom OriginalStructure /*'original-structure*/ = SymbolTable.getSymbol("original-structure");
      static public SymbolAtom CallXOperator /*'callxoperator*/ = SymbolTable.getSymbol("callxoperator");
      static public SymbolAtom Segment /*'segment*/ = SymbolTable.getSymbol("segment");
      static public SymbolAtom LoadSpecificMaps /*'load-specific-maps*/ = SymbolTable.getSymbol("load-specific-maps");
      static public SymbolAtom IterSegment /*'iter-segment*/ = SymbolTable.getSymbol("iter-segment");
      static public SymbolAtom PutHash /*'puthash*/ = SymbolTable.getSymbol("puthash");
      static public SymbolAtom KVariable /*k*/ = SymbolTable.getSymbol("k");
      /// <summary>
      /// By the Lisp convention for global variables the name is wrapped in asterisks, and those
      /// asterisks are part of the text handed to getSymbol. "*maps-table*" and "maps-table" would
      /// be different names.
      /// </summary>
      static public SymbolAtom MapsTable /*'*maps-table**/ = SymbolTable.getSymbol("*maps-table*");
      static public SymbolAtom VVariable /*v*/ = SymbolTable.getSymbol("v");
      static public SymbolAtom VbSpecificMaps /*'*vb-specific-maps**/ = SymbolTable.getSymbol("*vb-specific-maps*");
      static public SymbolAtom GenerateCSharp /*'*generate-csharp**/ = SymbolTable.getSymbol("*generate-csharp*");
      static public SymbolAtom FixHelpFileName /*'fixhelpfilename*/ = SymbolTable.getSymbol("fixhelpfilename");
      static public SymbolAtom Other /*'other*/ = SymbolTable.getSymbol("other");
      static public SymbolAtom StringSymbol /*'string*/ = SymbolTable.getSymbol("string");
      static public SymbolAtom First /*'first*/ = SymbolTable.getSymbol("first");
      static public SymbolAtom ListStar /*'list**/ = SymbolTable.getSymbol("list*");
      static public SymbolAtom Expression /*'expression*/ = SymbolTable.getSymbol("expression");
      static public SymbolAtom YVariable /*y*/ = SymbolTable.getSymbol("y");
      /// <summary>
      /// Prefix characters belong to the name. "&amp;dot" here and ":dot" in DotKeyword are two
      /// different strings, so they are fetched as two separate symbols, and the same holds for
      /// "&amp;id" and ":id".
      /// </summary>
      static public SymbolAtom DotMarker /*'&dot*/ = SymbolTable.getSymbol("&dot");
      static public SymbolAtom Expr /*'expr*/ = SymbolTable.getSymbol("expr");
      static public SymbolAtom LogWasNotUpgradedFunc /*'log-was-not-upgraded-func*/ = SymbolTable.getSymbol("log-was-not-upgraded-func");
      static public SymbolAtom AddHelpSupport /*'add-help-support*/ = SymbolTable.getSymbol("add-help-support");
      static public SymbolAtom IdKeyword /*':id*/ = SymbolTable.getSymbol(":id");
      static public SymbolAtom CurrentProjectUsesHelp /*'currentprojectuseshelp*/ = SymbolTable.getSymbol("currentprojectuseshelp");
      static public SymbolAtom ZVariable /*'z*/ = SymbolTable.getSymbol("z");
      /// <summary>
      /// "&amp;=" and ":=" differ only in their first character. They are still distinct names, so
      /// EqualsMarker and AssignOp cannot stand in for each other.
      /// </summary>
      static public SymbolAtom EqualsMarker /*'&=*/ = SymbolTable.getSymbol("&=");
      static public SymbolAtom AssignOp /*':=*/ = SymbolTable.getSymbol(":=");
      static public SymbolAtom ToResArrow /*'->res*/ = SymbolTable.getSymbol("->res");
      static public SymbolAtom DotKeyword /*':dot*/ = SymbolTable.getSymbol(":dot");
      static public SymbolAtom LogWasNotUpgraded /*'log-was-not-upgraded*/ = SymbolTable.getSymbol("log-was-not-upgraded");
      static public SymbolAtom WithoutMap /*'>>without-map*/ = SymbolTable.getSymbol(">>without-map");
      static public SymbolAtom LogEwi /*'log-ewi*/ = SymbolTable.getSymbol("log-ewi");
      /// <summary>
      /// In Lisp notation the vertical bars in the inline comment only quote the symbol. The text
      /// passed to getSymbol has no bars, so it is the plain name logm-error-behavior-different.
      /// </summary>
      static public SymbolAtom LogErrorBehaviorDifferent /*'|logm-error-behavior-different|*/ = SymbolTable.getSymbol("logm-error-behavior-different");
      static public SymbolAtom IdMarker /*'&id*/ = SymbolTable.getSymbol("&id");
      static public SymbolAtom ForceType /*'force-type*/ = SymbolTable.getSymbol("force-type");
      static public SymbolAtom StringMarker /*'&string*/ = SymbolTable.getSymbol("&string");
      /// <summary>
      /// The trailing question mark and the surrounding asterisks are all part of the symbol text.
      /// A lookup must match them exactly.
      /// </summary>
      static public SymbolAtom IsMigratingWebClass /*'*is-migrating-a-webclass?**/ = SymbolTable.getSymbol("*is-migrating-a-webclass?*");
      static public SymbolAtom Index /*'index*/ = SymbolTable.getSymbol("index");
      static public SymbolAtom Format /*'format*/ = SymbolTable.getSymbol("format");
      static public SymbolAtom ParamListMarker /*'&param-list*/ = SymbolTable.getSymbol("&param-list");
      static public SymbolAtom CallMarker /*'&call*/ = SymbolTable.getSymbol("&call");
      static public SymbolAtom GetResDataPrefix /*'getresdataprefix*/ = SymbolTable.getSymbol("getresdataprefix");
      static public SymbolAtom Prefix /*'prefix*/ = SymbolTable.getSymbol("prefix");
      static public SymbolAtom LogEwiLoadRes /*'log-ewi-load-res*/ = SymbolTable.getSymbol("log-ewi-load-res");
      static public SymbolAtom IsValidResDataValue /*'is-avalidresdatavalue?*/ = SymbolTable.getSymbol("is-avalidresdatavalue?");
      static public SymbolAtom LogObjNotUpgraded /*'logm-obj-not-upgraded*/ = SymbolTable.getSymbol("logm-obj-not-upgraded");
      /// <summary>
      /// The "-&gt;" in "number-&gt;string" is ordinary symbol text, not an operator. The whole
      /// string is one name.
      /// </summary>
      static public SymbolAtom NumberToString /*'number->string*/ = SymbolTable.getSymbol("number->string");
      static public SymbolAtom IntegerP /*'integer?*/ = SymbolTable.getSymbol("integer?");
      static public SymbolAtom GetConstValue /*'get-const-value*/ = SymbolTable.getSymbol("get-const-value");
      static public SymbolAtom IsConstP /*'is-const?*/ = SymbolTable.getSymbol("is-const?");
      static public SymbolAtom ConstValue /*'const-value*/ = SymbolTable.getSymbol("const-value");
      static public SymbolAtom StringAppend /*'string-append*/ = SymbolTable.getSymbol("string-append");
      static public SymbolAtom EqualP /*'equal?*/ = SymbolTable.getSymbol("equal?");
   }
   //------------------- GLOBAL STRING LITERALS --------------------
   [Serializable]public class AppSettingAtoms 
   {
      /// <summary>
      /// Like LispSymbols, this class carries no instance state. Its constructor exists only so
      /// that an instance can be made; every value is reached through the static fields.
      /// </summary>
      public AppSettingAtoms() : base() {}
      static public Compound UnusedCompound1 = null;
      /// <summary>
      /// Each initializer calls new, so every field holds its own StringAtom object, created once
      /// when the class's statics initialize. Two fields would be separate objects even if their
      /// text matched.
      /// </summary>
      static public StringAtom GlobalName /*"Global"*/ = new StringAtom("Global");
      static public StringAtom LoadResDataName /*"LoadResData"*/ = new StringAtom("LoadResData");
      static public StringAtom MyResourcesPath /*"My.Resources"*/ = new StringAtom("My.Resources");
      static public StringAtom EmptyString /*""*/ = new StringAtom("");
      /// <summary>
      /// One dotted name is kept as a single atom with the text "vb.Global.LoadResData". Its parts
      /// "Global" and "LoadResData" also exist as separate atoms on the lines above.
      /// </summary>
      static public StringAtom VbGlobalLoadResData /*"vb.Global.LoadResData"*/ = new StringAtom("vb.Global.LoadResData");
      /// <summary>
      /// These are CharacterAtom values built from char literals, so DotChar holds the character
      /// '.' and not a one-character string. Comparing it with a StringAtom of "." would compare
      /// two different atom kinds.
      /// </summary>
      static public CharacterAtom DotChar /*#\.*/ = new CharacterAtom('.');
      static public CharacterAtom LetterC /*#\c*/ = new CharacterAtom('c');
      static public CharacterAtom LetterH /*#\h*/ = new CharacterAtom('h');
      static public CharacterAtom LetterP /*#\p*/ = new CharacterAtom('p');
      static public CharacterAtom LetterM /*#\m*/ = new CharacterAtom('m');
      static public CharacterAtom LetterL /*#\l*/ = new CharacterAtom('l');
      /// <summary>
      /// The "vb.App." names from here on are each declared near the bare key strings that share a
      /// block with them. For example, "vb.App.HelpFile" is followed by "HelpFile" and by the
      /// longer dotted text "UpgradeSupport.helpSupport.HelpFile".
      /// </summary>
      static public StringAtom VbAppHelpFile /*"vb.App.HelpFile"*/ = new StringAtom("vb.App.HelpFile");
      static public Compound UnusedCompound27 = null;
      static public StringAtom HelpFileKey /*"HelpFile"*/ = new StringAtom("HelpFile");
      static public StringAtom UpgradeSupportHelpFile /*"UpgradeSupport.helpSupport.HelpFile"*/ = new StringAtom("UpgradeSupport.helpSupport.HelpFile");
      static public Compound UnusedCompound26 = null;
      static public StringAtom DescriptionKey /*"Description"*/ = new StringAtom("Description");
      static public StringAtom CommentsKey /*"Comments"*/ = new StringAtom("Comments");
      /// <summary>
      /// "vb.App.Comments" sits beside two different keys, "Description" and "Comments". They are
      /// separate atoms with separate text.
      /// </summary>
      static public StringAtom VbAppComments /*"vb.App.Comments"*/ = new StringAtom("vb.App.Comments");
      static public Compound UnusedCompound20 = null;
      /// <summary>
      /// "My", "Application" and "Info" are three separate one-word atoms. The dotted
      /// "My.Application.Log.FileName" on a later line is instead one atom holding the whole path
      /// as a single string.
      /// </summary>
      static public StringAtom MyKey /*"My"*/ = new StringAtom("My");
      static public StringAtom ApplicationKey /*"Application"*/ = new StringAtom("Application");
      static public StringAtom InfoKey /*"Info"*/ = new StringAtom("Info");
      static public Compound UnusedCompound23 = null;
      static public Compound UnusedCompound24 = null;
      static public Compound UnusedCompound22 = null;
      static public Compound UnusedCompound25 = null;
      static public Compound UnusedCompound21 = null;
      static public StringAtom VbAppCompanyName /*"vb.App.CompanyName"*/ = new StringAtom("vb.App.CompanyName");
      static public StringAtom CompanyNameKey /*"CompanyName"*/ = new StringAtom("CompanyName");
      static public Compound UnusedCompound19 = null;
      static public StringAtom ExeNameKey /*"ExeName"*/ = new StringAtom("ExeName");
      static public StringAtom VbAppExeName /*"vb.App.ExeName"*/ = new StringAtom("vb.App.ExeName");
      /// <summary>
      /// "AssemblyName" is declared in the same block as "ExeName" and "vb.App.ExeName". All three
      /// are independent atoms.
      /// </summary>
      static public StringAtom AssemblyNameKey /*"AssemblyName"*/ = new StringAtom("AssemblyName");
      static public Compound UnusedCompound18 = null;
      static public StringAtom VbAppFileDescription /*"vb.App.FileDescription"*/ = new StringAtom("vb.App.FileDescription");
      static public StringAtom TitleKey /*"Title"*/ = new StringAtom("Title");
      static public StringAtom FileDescriptionKey /*"FileDescription"*/ = new StringAtom("FileDescription");
      static public Compound UnusedCompound17 = null;
      static public Compound UnusedCompound16 = null;
      static public StringAtom VbAppLegalCopyright /*"vb.App.LegalCopyright"*/ = new StringAtom("vb.App.LegalCopyright");
      static public StringAtom CopyrightKey /*"Copyright"*/ = new StringAtom("Copyright");
      static public StringAtom LegalCopyrightKey /*"LegalCopyright"*/ = new StringAtom("LegalCopyright");
      static public StringAtom VbAppLegalTrademarks /*"vb.App.LegalTrademarks"*/ = new StringAtom("vb.App.LegalTrademarks");
      static public StringAtom TrademarkKey /*"Trademark"*/ = new StringAtom("Trademark");
      static public StringAtom LegalTrademarksKey /*"LegalTrademarks"*/ = new StringAtom("LegalTrademarks");
      static public Compound UnusedCompound14 = null;
      static public Compound UnusedCompound15 = null;
      static public Compound UnusedCompound13 = null;
      static public StringAtom VbAppLogPath /*"vb.App.LogPath"*/ = new StringAtom("vb.App.LogPath");
      static public StringAtom LogPathKey /*"LogPath"*/ = new StringAtom("LogPath");
      static public Compound UnusedCompound12 = null;
      static public Compound UnusedCompound11 = null;
      /// <summary>
      /// This whole dotted string is a single StringAtom. It is not built from the "My" and
      /// "Application" atoms above, so changing one does not change the other.
      /// </summary>
      static public StringAtom LogFileNameKey /*"My.Application.Log.FileName"*/ = new StringAtom("My.Application.Log.FileName");
      static public Compound UnusedCompound10 = null;
      static public Compound UnusedCompound7 = null;
      /// <summary>
      /// "Major" and "Version" are separate atoms declared beside "vb.App.Major". "vb.App.Minor"
      /// and "Minor" follow in the next block.
      /// </summary>
      static public StringAtom VbAppMajor /*"vb.App.Major"*/ = new StringAtom("vb.App.Major");
      static public StringAtom MajorKey /*"Major"*/ = new StringAtom("Major");
      static public StringAtom VersionKey /*"Version"*/ = new StringAtom("Version");
      static public Compound UnusedCompound9 = null;
      static public Compound UnusedCompound8 = null;
      static public StringAtom VbAppMinor /*"vb.App.Minor"*/ = new StringAtom("vb.App.Minor");
      static public StringAtom MinorKey /*"Minor"*/ = new StringAtom("Minor");
      static public Compound UnusedCompound6 = null;
      /// <summary>
      /// "vb.App.Path" is declared with the keys "App" and "DirectoryPath". "App" is held in the
      /// field AppNameKey, whose name differs from its text.
      /// </summary>
      static public StringAtom VbAppPath /*"vb.App.Path"*/ = new StringAtom("vb.App.Path");
      static public StringAtom AppNameKey /*"App"*/ = new StringAtom("App");
      static public StringAtom DirectoryPathKey /*"DirectoryPath"*/ = new StringAtom("DirectoryPath");
      static public Compound UnusedCompound5 = null;
      /// <summary>
      /// The text names a System.Web member but is only a string here. Creating this atom neither
      /// references nor loads System.Web.
      /// </summary>
      static public StringAtom AppDomainAppPath /*"System.Web.HttpRuntime.AppDomainAppPath"*/ = new StringAtom("System.Web.HttpRuntime.AppDomainAppPath");
      static public Compound UnusedCompound4 = null;
      static public Compound UnusedCompound3 = null;
      static public StringAtom VbAppProductName /*"vb.App.ProductName"*/ = new StringAtom("vb.App.ProductName");
      static public StringAtom ProductNameKey /*"ProductName"*/ = new StringAtom("ProductName");
      static public Compound UnusedCompound2 = null;
      static public StringAtom VbAppRevision /*"vb.App.Revision"*/ = new StringAtom("vb.App.Revision");
      static public StringAtom RevisionKey /*"Revision"*/ = new StringAtom("Revision");
      /// <summary>
      /// No separate "Title" key follows this name, because TitleKey, declared earlier with the
      /// file-description atoms, already holds the text "Title".
      /// </summary>
      static public StringAtom VbAppTitle /*"vb.App.Title"*/ = new StringAtom("vb.App.Title");
   }
}
