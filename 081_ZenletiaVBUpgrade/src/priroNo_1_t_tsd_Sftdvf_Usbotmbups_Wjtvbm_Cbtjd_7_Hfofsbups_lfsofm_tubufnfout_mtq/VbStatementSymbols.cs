#pragma warning disable 1591

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
    
    
    /// <summary>
    /// The attribute lets instances be serialized, but every field is static, and serializers that
    /// honor this attribute write only instance fields, so an instance carries none of the atoms.
    /// With no static constructor, the runtime may run all field initializers at any time before
    /// the first field read, in the order written. For example, a first read of IfMarker runs every
    /// getSymbol call here, and then IfMarker holds the atom for %if. If any of those calls throws,
    /// that read and every later read of any field raise TypeInitializationException. No field is
    /// readonly, so an assignment anywhere replaces that atom for every later reader.
    /// </summary>
    [global::System.Serializable()]
    public class VbStatementSymbols {
        
        /// <summary>
        /// Like every Marker string in this class, it starts with a percent sign. It spells colon,
        /// the same word as the Rewrite string below, but the two texts differ, so getSymbol
        /// receives two separate names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%colon");
        
        /// <summary>
        /// A leading colon and a trailing arrow is the form of every Rewrite string here except
        /// res-&gt;, which has no colon.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":colon->");
        
        /// <summary>
        /// number and num (NumAtom) are different strings, so swapping these two fields would hand
        /// readers a different atom even though the names look alike; r-number is a third name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
        
        /// <summary>
        /// The field holds whatever getSymbol returns for exactly this hyphenated text, so the
        /// spelling of the string decides the atom, not the field name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%blank-line");
        
        /// <summary>
        /// Pairs in text with %blank-line above. Renaming the field leaves the atom unchanged,
        /// while editing the string changes what getSymbol is asked for.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":blank-line->");
        
        /// <summary>
        /// args, param, %param, parameters and parametros are five distinct strings held by five
        /// fields, so a reader must pick the field by its exact string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        
        /// <summary>
        /// The Marker string has no vb+ part, while the Rewrite string on the next field puts vb+
        /// between the colon and the word.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EraseMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%erase");
        
        /// <summary>
        /// Nine Rewrite strings here place vb+ after the colon: erase, end, msgbox, set-date/time,
        /// handle-exception, goto, gosub, on-error-resume-next and on-error-goto.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEraseRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+erase->");
        
        /// <summary>
        /// %end here and the plain word end in EndAtom are different strings, so these two fields
        /// are not interchangeable.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%end");
        
        /// <summary>
        /// Matches %end in text; the prefix vb+ and the trailing arrow make it a third spelling
        /// beside %end and end.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbEndRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+end->");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MsgTypePredicate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("msg-type?");
        
        /// <summary>
        /// message is a plain word, separate from the msgbox inside the vb+ Rewrite string two
        /// fields down.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MessageAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("message");
        
        /// <summary>
        /// The only string in this class that starts with an ampersand; the ampersand is part of
        /// the name getSymbol receives.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringRefAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        
        /// <summary>
        /// force-type is hyphen-joined like the other multi-word names, so force_type or forcetype
        /// would be different strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        
        /// <summary>
        /// Unlike the erase and end pairs, no %msgbox Marker field sits beside this vb+ Rewrite
        /// string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbMsgBoxRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+msgbox->");
        
        /// <summary>
        /// date-value shares no text with the set-date/time part of the Rewrite string two fields
        /// below, so the two fetch unrelated symbols.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateValueAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("date-value");
        
        /// <summary>
        /// ident, id (IdAtom), %id (IdMarker) and :id (IdKeyword) are four separate strings; only
        /// the text passed to getSymbol ties each field to its atom.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdentAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ident");
        
        /// <summary>
        /// The slash inside set-date/time is part of one name, not a separator; the whole text,
        /// arrow included, goes to getSymbol as a single string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSetDateTimeRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+set-date/time->");
        
        /// <summary>
        /// Plain id, two letters shorter than ident above; the two must not be confused when
        /// picking a field.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        
        /// <summary>
        /// %dot and :dot (DotKeyword) differ only in their first character, percent against colon,
        /// and so name two different symbols.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        
        /// <summary>
        /// handle-exception occurs only in this vb+ Rewrite string; the exception Atom and Marker
        /// strings further down spell exception without it.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbHandleExceptionRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+handle-exception->");
        
        /// <summary>
        /// Four goto strings stay apart: %goto here, :vb+goto-&gt; next, :goto-&gt; in GotoRewrite,
        /// and :goto-return-&gt; in GotoReturnRewrite.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%goto");
        
        /// <summary>
        /// It differs from :goto-&gt; in GotoRewrite only by the vb+ part, yet the two fields hold
        /// atoms for different names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGotoRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+goto->");
        
        /// <summary>
        /// gosub follows the same Marker-then-vb+-Rewrite layout as goto, with %gosub here and
        /// :vb+gosub-&gt; next.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GosubMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%gosub");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGosubRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+gosub->");
        
        /// <summary>
        /// %resume-next begins with the text of %resume (ResumeMarker), but each is a whole name on
        /// its own, so each gets its own atom.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeNextMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%resume-next");
        
        /// <summary>
        /// Unlike :vb+on-error-resume-next-&gt; a few fields below, this Rewrite string has no vb+
        /// part.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeNextRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":resume-next->");
        
        /// <summary>
        /// The shorter of the two resume Marker strings. Its Rewrite string follows on the next
        /// field in the same colon-and-arrow form.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%resume");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":resume->");
        
        /// <summary>
        /// It contains resume-next but is its own name, distinct from %resume-next and from
        /// %on-error-goto below.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorResumeNextMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%on-error-resume-next");
        
        /// <summary>
        /// Carries vb+, so it is spelled differently from :resume-next-&gt; even though both end in
        /// resume-next-&gt;.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOnErrorResumeNextRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-resume-next->");
        
        /// <summary>
        /// has-ewi? is kept exactly as written, question mark included, since getSymbol receives
        /// the full text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasEwiPredicate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-ewi?");
        
        /// <summary>
        /// A long plain Atom name. Any change of a single hyphen or letter would make the field
        /// hold a different symbol.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNotSupportedStatementAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-not-supported-statement");
        
        /// <summary>
        /// %on-error-goto shares the on-error part with %on-error-resume-next but is a separate
        /// string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorGotoMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%on-error-goto");
        
        /// <summary>
        /// The vb+ Rewrite string for on-error-goto; it differs from :vb+goto-&gt; by the on-error-
        /// part.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOnErrorGotoRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+on-error-goto->");
        
        /// <summary>
        /// The r- start here also opens r-number, r-directive, r-comment, r-else-statement,
        /// r-cond-case, r-statement, r-constant-expression, r-modifier and others; the prefix is
        /// simply part of each name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStringAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RNumberAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-number");
        
        /// <summary>
        /// label, %label, :label-&gt;, g-label, get-label-name and get-var-name-from-label are six
        /// separate strings held by six fields.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label");
        
        /// <summary>
        /// The arrow sits mid-string and there is no leading colon, so under this class's naming it
        /// is an Atom, not a Rewrite; catch-&gt;with-improvements is the other such string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToStringAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLabelNameAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-label-name");
        
        /// <summary>
        /// exception, exception-name, exception-type, exception-opt, %exception, :exception-&gt;
        /// and :exception-instance-&gt; are seven distinct names, and :i4gl+exception is an eighth.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception");
        
        /// <summary>
        /// Colon and arrow make this a Rewrite string, distinct from :exception-&gt; further down
        /// despite the shared start.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionInstanceRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exception-instance->");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionNameAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-name");
        
        /// <summary>
        /// generate-new-name, like the other generate- strings, is an Atom because it has no prefix
        /// mark and no trailing arrow or question mark.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewNameAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionTypeAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-type");
        
        /// <summary>
        /// The Marker form of exception; the next field holds the Rewrite form, and ExceptionAtom
        /// holds the bare word.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exception");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exception->");
        
        /// <summary>
        /// c-stmt and t-stmt (TStmtAtom) differ only in their first letter; stmt and for-stmt are
        /// two more separate strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CStmtAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c-stmt");
        
        /// <summary>
        /// %finally, :finally-&gt; and :finally (FinallyKeyword) are three names built on the same
        /// word.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%finally");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally->");
        
        /// <summary>
        /// :catch-&gt; here, :catch in CatchKeyword, %catch in CatchMarker, and catches and
        /// :catches make five names built on catch.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catch->");
        
        /// <summary>
        /// catch-body is hyphenated, so it stays apart from the catch and catches strings around
        /// it.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchBodyAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catch-body");
        
        /// <summary>
        /// excp and exc (ExcAtom) differ by one letter and are two different strings, so the fields
        /// must not be swapped.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExcpAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("excp");
        
        /// <summary>
        /// The Marker sits after its Rewrite string here, unlike the Marker-first order of most
        /// pairs; declaration order does not affect any value, since no initializer reads another
        /// field.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%catch");
        
        /// <summary>
        /// The second mid-arrow string; under this class's naming its lack of a leading colon keeps
        /// it an Atom.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchWithImprovementsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catch->with-improvements");
        
        /// <summary>
        /// param without a percent sign; %param in ParamMarker is a different string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExcAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exc");
        
        /// <summary>
        /// %throw and :throw-&gt; form a Marker and Rewrite pair, with no colon-only Keyword string
        /// for throw in this class.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThrowMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%throw");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThrowRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":throw->");
        
        /// <summary>
        /// Colon-led with a plus inside, like the vb+ Rewrite strings, but with no trailing arrow,
        /// so it carries the Keyword suffix.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom I4glExceptionKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":i4gl+exception");
        
        /// <summary>
        /// catches without a colon; :catches in CatchesKeyword is a separate string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchesAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catches");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TStmtAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t-stmt");
        
        /// <summary>
        /// %try, :try-&gt; and :try (TryKeyword) are three names on the same word, each with its
        /// own field.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%try");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try->");
        
        /// <summary>
        /// The bare exit Rewrite string; :exit-sub-&gt;, :exit-function-&gt;, :exit-property-&gt;,
        /// :exit-do-&gt; and :exit-for-&gt; are separate names, and :exit is the Keyword form.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit->");
        
        /// <summary>
        /// :void has a leading colon and no arrow, which puts it in the Keyword group.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
        
        /// <summary>
        /// Wrapped in asterisks, like *cond-code*, *generate-csharp*, *current-sub-translated-name*
        /// and *deff-identation*; the asterisks are part of the name given to getSymbol.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodRettypeAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*method-rettype*");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNullReturnObjectAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-null-return-object");
        
        /// <summary>
        /// A single-character name; @ is passed to getSymbol as it stands.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AtSignAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
        
        /// <summary>
        /// error-code is separate from the exception strings above despite the related wording.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorCodeAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error-code");
        
        /// <summary>
        /// cut-unsecure-namespace is kept exactly as written, since the field's atom depends on
        /// this precise spelling.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CutUnsecureNamespaceAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cut-unsecure-namespace");
        
        /// <summary>
        /// get-var-name-from-label and get-label-name share words but are two different strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetVarNameFromLabelAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-var-name-from-label");
        
        /// <summary>
        /// %label pairs in text with :label-&gt; on the next field; plain label and g-label are
        /// separate names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%label");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":label->");
        
        /// <summary>
        /// :goto-return-&gt; begins like :goto-&gt; but continues, so the two Rewrite strings name
        /// different symbols.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoReturnRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":goto-return->");
        
        /// <summary>
        /// g-label is hyphenated, which keeps it apart from label and %label.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GLabelAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("g-label");
        
        /// <summary>
        /// %rem is the only Marker with rem in it; :rem-&gt;, :line-rem-&gt; and :block-rem-&gt;
        /// are three distinct Rewrite strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%rem");
        
        /// <summary>
        /// Bare :goto-&gt; without vb+, distinct from VbGotoRewrite and GotoReturnRewrite.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":goto->");
        
        /// <summary>
        /// %id is the Marker form; id, ident and :id are held elsewhere in this class.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        
        /// <summary>
        /// %stop and :stop-&gt; follow the plain Marker and Rewrite layout, with no vb+ part.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StopMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%stop");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StopRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":stop->");
        
        /// <summary>
        /// null? ends in a question mark, so it belongs with the Predicate fields.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        
        /// <summary>
        /// %exit-property and :exit-property-&gt; are the Marker and Rewrite forms; :exit-property
        /// in ExitPropertyKeyword is a third string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitPropertyMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exit-property");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitPropertyRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-property->");
        
        /// <summary>
        /// %exit-sub, :exit-sub-&gt;, :exit-sub and :exit-sub-eventkeypress are four separate names
        /// that all begin with exit-sub.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exit-sub");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-sub->");
        
        /// <summary>
        /// return-type is a plain Atom, apart from the return Marker, Rewrite and Keyword strings
        /// below.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnTypeAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
        
        /// <summary>
        /// get-default-value joins the other get- Atom strings, each kept exactly as spelled.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValueAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
        
        /// <summary>
        /// exit-function is the third exit Marker and Rewrite pair after exit-property and
        /// exit-sub.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exit-function");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-function->");
        
        /// <summary>
        /// exit-do and exit-for follow the same Marker-then-Rewrite layout; their Keyword forms sit
        /// near the end of the class.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDoMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exit-do");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDoRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-do->");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitForMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exit-for");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitForRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-for->");
        
        /// <summary>
        /// The continue strings come as four Marker and Rewrite pairs: continue-while,
        /// continue-for, continue-do and bare continue.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueWhileMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%continue-while");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueWhileRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue-while->");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueForMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%continue-for");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueForRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue-for->");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueDoMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%continue-do");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueDoRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue-do->");
        
        /// <summary>
        /// Bare %continue is a separate name from the three longer continue Markers above.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%continue");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContinueRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":continue->");
        
        /// <summary>
        /// break-for-&gt; and break-do-&gt; have matching :break-for and :break-do Keyword strings,
        /// but the only break Marker string in this class is bare %break.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakForRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break-for->");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakDoRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break-do->");
        
        /// <summary>
        /// parametros and parameters (ParametersAtom) are different strings despite their similar
        /// spelling.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParametrosAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parametros");
        
        /// <summary>
        /// Bare :break-&gt; differs from :break-for-&gt; and :break-do-&gt;, so each of the three
        /// fields holds its own atom.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break->");
        
        /// <summary>
        /// expression? differs from expression (ExpressionAtom) only by the question mark; exp and
        /// expr are two more separate names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionPredicate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression?");
        
        /// <summary>
        /// %return, :return-&gt; and :return (ReturnKeyword) are three names on one word.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return->");
        
        /// <summary>
        /// :case-&gt;, %case and :case are distinct, and :switch-&gt;, %switch and :switch form a
        /// similar trio.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case->");
        
        /// <summary>
        /// modified-statement joins single-statement, r-statement and the other statement-bearing
        /// strings, each a name of its own.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModifiedStatementAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modified-statement");
        
        /// <summary>
        /// :else-&gt;, %else, :else, %else-if, else-if-par, else-if-pairs, r-else-statement,
        /// else-contents and st-else? are nine separate else strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":else->");
        
        /// <summary>
        /// cc-statements shares its cc- start with :cc-if, :cc-end-if, %cc-if and %cc-end-if, but
        /// each string is looked up separately.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcStatementsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cc-statements");
        
        /// <summary>
        /// if-id is hyphenated and plain, so it is neither the %if Marker nor the :if Keyword.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfIdAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if-id");
        
        /// <summary>
        /// r-directive and r-comment share the r- start but differ from r-comment-statement further
        /// down.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RDirectiveAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-directive");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCommentAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-comment");
        
        /// <summary>
        /// :cc-if and :cc-end-if are Keyword forms; their Marker forms %cc-if and %cc-end-if appear
        /// further down.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcIfKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-if");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcEndIfKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-end-if");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleStatementAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("single-statement");
        
        /// <summary>
        /// add-return-at-the-end is an Atom, with no prefix or suffix mark.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReturnAtTheEndAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-return-at-the-end");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RElseStatementAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-else-statement");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCondCaseAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-cond-case");
        
        /// <summary>
        /// cond1 carries a digit as part of its name, like cases1, cases2, statements1,
        /// statements2, name1, name2, s1 and s2.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cond1Atom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond1");
        
        /// <summary>
        /// cond, cond1, :cond, :cond-&gt;, conds, typed-cond, *cond-code* and r-cond-case are eight
        /// separate cond strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cond");
        
        /// <summary>
        /// The string reads break-finded? while the field is BreakFoundPredicate. Renaming the
        /// field leaves the atom unchanged, but changing the string's spelling would fetch a
        /// different symbol.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakFoundPredicate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("break-finded?");
        
        /// <summary>
        /// %values is a Marker with no Rewrite string beside it.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValuesMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%values");
        
        /// <summary>
        /// %switch is the Marker form; :switch-&gt; and :switch are held elsewhere.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%switch");
        
        /// <summary>
        /// segment-length, segment and map-segment are three distinct strings on the same word.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLengthAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        
        /// <summary>
        /// Several equals-based strings coexist: = here, :== in EqualityKeyword, := in
        /// AssignKeyword, %= in AssignMarker and :=-&gt; in AssignRewrite, each fetched separately.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
        
        /// <summary>
        /// st-else? and st-then share the st- start, but only st-else? ends in a question mark and
        /// counts as a Predicate.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StElsePredicate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st-else?");
        
        /// <summary>
        /// typed-cond is a plain Atom among the cond strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypedCondAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typed-cond");
        
        /// <summary>
        /// *cond-code* is wrapped in asterisks, so it differs from any plain cond string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondCodeAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*cond-code*");
        
        /// <summary>
        /// :cond-&gt; is the Rewrite form, distinct from the :cond Keyword.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cond->");
        
        /// <summary>
        /// :paren is a Keyword string with no Marker or Rewrite partner nearby.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStatementAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
        
        /// <summary>
        /// :== starts with a colon and has two equals signs; := in AssignKeyword has one, so the
        /// two are different names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualityKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
        
        /// <summary>
        /// r-constant-expression is one more r- name, separate from expression and expression?.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RConstantExpressionAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-constant-expression");
        
        /// <summary>
        /// anything is a plain word, passed as written.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnythingAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
        
        /// <summary>
        /// The longest Predicate string here. Its select-case part does not tie it to %select-case,
        /// since each string is looked up whole.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertIfCasesPredicate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("do-convert-if-cases-to-select-case?");
        
        /// <summary>
        /// %else and %else-if are two Marker strings; the longer one simply starts with the shorter
        /// text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%else");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIfMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%else-if");
        
        /// <summary>
        /// stat, stats, stmt and statements are four separate strings of similar meaning.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
        
        /// <summary>
        /// exp, expr, expression and %exp-list are distinct names, so each field holds a different
        /// atom.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
        
        /// <summary>
        /// :line-if, line-if-opt and %line-if are three separate line-if strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineIfKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":line-if");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineIfOptAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("line-if-opt");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StThenAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st-then");
        
        /// <summary>
        /// :nop is the Keyword form; :nop-&gt; in NopRewrite is a separate Rewrite string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
        
        /// <summary>
        /// else-if-par and else-if-pairs differ only in their endings and name two symbols.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIfParAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-if-par");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIfPairsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-if-pairs");
        
        /// <summary>
        /// %line-if and %if are two Markers; the longer one merely ends with the shorter text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineIfMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%line-if");
        
        /// <summary>
        /// %if, :if-&gt; and :if (IfKeyword) are the Marker, Rewrite and Keyword forms of if.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if->");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TodoKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":todo");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotHasUpgradeTodoPredicate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-has-upgrade-todo?");
        
        /// <summary>
        /// cases2 and cases1 are separate from cases and cases-result, and the digit is part of
        /// each string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cases2Atom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cases2");
        
        /// <summary>
        /// %cc-end-if is the Marker form of :cc-end-if above.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcEndIfMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cc-end-if");
        
        /// <summary>
        /// statements2 and statements1 are separate from plain statements.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements2Atom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements2");
        
        /// <summary>
        /// name2, name1 and name are three distinct strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name2Atom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name2");
        
        /// <summary>
        /// Bare %break is the only break Marker here.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%break");
        
        /// <summary>
        /// middle-statements is another plain statement-bearing name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MiddleStatementsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("middle-statements");
        
        /// <summary>
        /// %cc-if is the Marker partner of :cc-if.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcIfMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cc-if");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements1Atom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements1");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name1Atom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name1");
        
        /// <summary>
        /// %case is the Marker form among :case-&gt; and :case.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%case");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cases1Atom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cases1");
        
        /// <summary>
        /// code is a plain word, separate from *cond-code*.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        
        /// <summary>
        /// %select-case is a Marker with no Rewrite string of the same word in this class.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectCaseMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%select-case");
        
        /// <summary>
        /// corrects-directive-breaks is kept as written.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CorrectsDirectiveBreaksAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("corrects-directive-breaks");
        
        /// <summary>
        /// cases-result is distinct from cases, cases1 and cases2.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CasesResultAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cases-result");
        
        /// <summary>
        /// :switch-&gt; is the Rewrite form; %switch and :switch are held elsewhere.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":switch->");
        
        /// <summary>
        /// group is a plain one-word Atom.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group");
        
        /// <summary>
        /// %for-each and :for-each-&gt; pair in text; %for-elem and :for-elem-&gt; below are a
        /// different pair.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for-each");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each->");
        
        /// <summary>
        /// type is separate from force-type and exception-type.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        
        /// <summary>
        /// elem appears alone here and inside the for-elem strings below.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElemAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elem");
        
        /// <summary>
        /// %for-elem is the Marker form, distinct from %for-each despite the shared for- start.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForElemMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for-elem");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForElemRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-elem->");
        
        /// <summary>
        /// Plain end, apart from %end in EndMarker and :vb+end-&gt; in VbEndRewrite.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
        
        /// <summary>
        /// Four for-control strings coexist: %for-control here, :for-control-&gt; next,
        /// :for-control in ForControlKeyword, and bare for-control in ForControlAtom. Each field
        /// holds the atom for its exact text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControlMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for-control");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControlRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-control->");
        
        /// <summary>
        /// *generate-csharp* is an asterisk-wrapped name, like *method-rettype* and the others.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharpAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        
        /// <summary>
        /// The Keyword form of for-control, with a leading colon and no arrow.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControlKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-control");
        
        /// <summary>
        /// update and assign are plain words; assign is separate from the :=, %= and :=-&gt;
        /// strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assign");
        
        /// <summary>
        /// %exp-list is the only Marker built on exp.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpListMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exp-list");
        
        /// <summary>
        /// next is a plain word, separate from the resume-next strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NextAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("next");
        
        /// <summary>
        /// for-stmt differs from stmt, c-stmt and t-stmt.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForStmtAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("for-stmt");
        
        /// <summary>
        /// Bare for-control, without a colon or percent sign.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForControlAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("for-control");
        
        /// <summary>
        /// %for and :for-&gt; are the simplest for pair, separate from for-each, for-elem and
        /// for-control.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for->");
        
        /// <summary>
        /// decl is a plain short name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
        
        /// <summary>
        /// %using and :using-&gt; are Marker and Rewrite forms; :using in UsingKeyword is third.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UsingMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%using");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UsingRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":using->");
        
        /// <summary>
        /// %while and :while-&gt; pair in text; continue-while is a separate name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WhileMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%while");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WhileRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":while->");
        
        /// <summary>
        /// eval-first, eval and eval-depth-first are three distinct eval strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalFirstAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-first");
        
        /// <summary>
        /// cond is the bare word among the cond strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond");
        
        /// <summary>
        /// stmt is bare, distinct from for-stmt, c-stmt and t-stmt.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StmtAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt");
        
        /// <summary>
        /// %do and :do-&gt; pair in text; exit-do, continue-do and break-do are separate names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%do");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do->");
        
        /// <summary>
        /// call-noparen, %call-noparen and :call-noparen-&gt; are three forms of one word.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNoparenAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-noparen");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNoparenMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call-noparen");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNoparenRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call-noparen->");
        
        /// <summary>
        /// call, %call, :call-&gt; and :call are four separate call strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
        
        /// <summary>
        /// %param is the Marker form of param.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        
        /// <summary>
        /// prog is a plain short name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProgAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prog");
        
        /// <summary>
        /// %call is the Marker; :call-&gt; follows as its Rewrite string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call->");
        
        /// <summary>
        /// %+= and %+ are two Marker strings; the longer begins with the shorter text.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusAssignMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+=");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
        
        /// <summary>
        /// converted-val and converted-var differ only in their last letter; val and var are
        /// separate names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertedValAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converted-val");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertedVarAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converted-var");
        
        /// <summary>
        /// :+ is the Keyword form, apart from %+ and :+=-&gt;.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
        
        /// <summary>
        /// :+=-&gt; is the Rewrite string for +=, ending in the usual arrow.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusAssignRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+=->");
        
        /// <summary>
        /// %-= and :-=-&gt; mirror the plus-assign pair, with a minus sign.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusAssignMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-=");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusAssignRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-=->");
        
        /// <summary>
        /// val and var differ by one letter and hold different atoms.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
        
        /// <summary>
        /// %= is the Marker form of assignment; := and :=-&gt; are separate names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=->");
        
        /// <summary>
        /// statements is distinct from statements1 and statements2.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");
        
        /// <summary>
        /// :seq-&gt; is the Rewrite form; %seq and :seq are the Marker and Keyword forms.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq->");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        
        /// <summary>
        /// :nop-&gt; is the Rewrite form of :nop.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop->");
        
        /// <summary>
        /// num is distinct from number and r-number.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%upgrade-todo");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        
        /// <summary>
        /// format is a plain word.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo->");
        
        /// <summary>
        /// strings and string-append are distinct, and neither is &amp;string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strings");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TodoMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%todo");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TodoRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":todo->");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusSlashMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-//");
        
        /// <summary>
        /// :line-rem-&gt; and :block-rem-&gt; are separate from :rem-&gt;.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineRemRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":line-rem->");
        
        /// <summary>
        /// comments is a plain word, apart from r-comment and r-comment-statement.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockRemRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":block-rem->");
        
        /// <summary>
        /// %// is the Marker without the hyphen.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LineCommentMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%//");
        
        /// <summary>
        /// parameters is separate from parametros and args.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParametersAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parameters");
        
        /// <summary>
        /// The one Rewrite string without a leading colon; it still ends in an arrow, which is what
        /// its field name tracks.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockCommentMarker = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/*");
        
        /// <summary>
        /// :rem-&gt; is the bare rem Rewrite string.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemRewrite = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem->");
        
        /// <summary>
        /// stats differs from stat and statements.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
        
        /// <summary>
        /// r-block-ending-with-return-break-goto and r-block-ending-with-function-return differ
        /// only in their tails.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RBlockEndingWithReturnBreakGotoAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-block-ending-with-return-break-goto");
        
        /// <summary>
        /// r-finalizer-statement is one more r- name, kept as written.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RFinalizerStatementAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-finalizer-statement");
        
        /// <summary>
        /// It uses a hyphen after vb, not the plus sign of the vb+ Rewrite strings, so it follows a
        /// different spelling pattern.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCallExplicitKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-call-explicit");
        
        /// <summary>
        /// :call, :dot and :funcall are three colon-led Keyword strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        
        /// <summary>
        /// value-opt and value are distinct names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueOptAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-opt");
        
        /// <summary>
        /// := has a single equals sign and differs from :==.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        
        /// <summary>
        /// :id is the Keyword form of id.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        
        /// <summary>
        /// *current-sub-translated-name* is asterisk-wrapped, so the asterisks are part of its
        /// name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubTranslatedNameAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-translated-name*");
        
        /// <summary>
        /// equal? is a Predicate string, distinct from =, := and :==.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        
        /// <summary>
        /// name is separate from name1 and name2.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        
        /// <summary>
        /// :seq is the Keyword form; %seq and :seq-&gt; are held elsewhere.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        
        /// <summary>
        /// r-comment-statement differs from r-comment.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCommentStatementAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-comment-statement");
        
        /// <summary>
        /// :if is the Keyword form, distinct from %if and :if-&gt;.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
        
        /// <summary>
        /// condition is distinct from cond and conds.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");
        
        /// <summary>
        /// epair is a plain name, separate from else-if-pairs.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        
        /// <summary>
        /// r-modifier is kept as written.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RModifierAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-modifier");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Atom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Atom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        
        /// <summary>
        /// else-contents is a plain Atom among the else strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseContentsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else-contents");
        
        /// <summary>
        /// :switch is the Keyword form; :switch-&gt; and %switch are separate.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":switch");
        
        /// <summary>
        /// expression is distinct from expression? only by the missing question mark.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        
        /// <summary>
        /// cases is separate from cases1, cases2 and cases-result.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CasesAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cases");
        
        /// <summary>
        /// :try, :catches, :finally and :catch are the colon-led Keyword forms of the try strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchesKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catches");
        
        /// <summary>
        /// exception-opt is one more exception-based name.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionOptAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-opt");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catch");
        
        /// <summary>
        /// :using is the Keyword form of using.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UsingKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":using");
        
        /// <summary>
        /// header is a plain word.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeaderAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("header");
        
        /// <summary>
        /// :break-for, :break-do and :break are Keyword forms that pair with the three break
        /// Rewrite strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakForKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break-for");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakDoKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break-do");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BreakKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":break");
        
        /// <summary>
        /// :return is the Keyword form, apart from %return and :return-&gt;.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
        
        /// <summary>
        /// The exit Keyword strings are :exit-property, :exit-sub-eventkeypress, :exit-sub,
        /// :exit-function, :exit-do, :exit-for and bare :exit.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitPropertyKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-property");
        
        /// <summary>
        /// It begins with :exit-sub but is a separate name, so it yields a different atom from
        /// ExitSubKeyword.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubEventkeypressKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-sub-eventkeypress");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSubKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-sub");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunctionKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-function");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDoKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-do");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitForKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit-for");
        
        /// <summary>
        /// Bare :exit, distinct from :exit-&gt; in ExitRewrite.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":exit");
        
        /// <summary>
        /// :else and :case are the Keyword forms of else and case.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":else");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":case");
        
        /// <summary>
        /// conds is distinct from cond and condition.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondsAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conds");
        
        /// <summary>
        /// It shares its start with r-block-ending-with-return-break-goto but ends differently.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RBlockEndingWithFunctionReturnAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-block-ending-with-function-return");
        
        /// <summary>
        /// segment, segment-length and map-segment are three separate names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        
        /// <summary>
        /// callxoperator is one unhyphenated word, unlike call-noparen.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperatorAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        
        /// <summary>
        /// original-structure is kept as written.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        
        /// <summary>
        /// functor is a plain word.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        
        /// <summary>
        /// rest and new-rest are distinct names.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        
        /// <summary>
        /// eval, eval-first and eval-depth-first are three separate strings.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        
        /// <summary>
        /// result is distinct from cases-result.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// The last field. *deff-identation* is asterisk-wrapped and spelled as it stands, and that
        /// exact text decides the atom.
        /// </summary>
        public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
