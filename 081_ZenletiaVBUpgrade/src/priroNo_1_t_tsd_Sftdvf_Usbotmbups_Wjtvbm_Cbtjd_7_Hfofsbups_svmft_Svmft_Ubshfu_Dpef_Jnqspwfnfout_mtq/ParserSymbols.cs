/*
 * Looks up a fixed set of symbol names once, through the runtime's SymbolTable.getSymbol, and
 * keeps each returned SymbolAtom in a public static field. Later code then reads a stored atom
 * instead of repeating the lookup with a string. Each field gets its value from exactly one
 * getSymbol call with a string literal. Those calls run top to bottom, in the order the fields are
 * written, when the runtime initializes the type. The class has no instance state, so every thread
 * and every instance shares the same atoms, and callers need no setup call before reading a field.
 */
using System;
using System.Linq;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
    /// <summary>
    /// Binary serialization covers only instance fields, and this class declares none. A serialized
    /// instance therefore carries none of the atoms below. After deserialization, code still
    /// reaches the atoms through the type name, exactly as before.
    /// </summary>
    [Serializable]
    public class ParserSymbols
    {
		/// <summary>
		/// The constructor has no body, and an instance holds nothing. Every atom is reached as
		/// ParserSymbols.Name whether or not any instance exists.
		/// </summary>
		public ParserSymbols()
		{
		}
		/// <summary>
		/// The class has no explicit static constructor, so the runtime may run these field
		/// initializers at any point up to the first read of a static field. It runs them once, and
		/// other threads wait until it finishes. If any getSymbol call throws, the first access
		/// fails with a TypeInitializationException. Every later access to this type then fails the
		/// same way, and no field becomes readable. None of the fields is readonly, so an
		/// assignment from anywhere replaces the atom for every later reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasCastToDynamic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-cast-to-dynamic?");
		/// <summary>
		/// Field names come mostly from the literal by splitting on hyphens and capitalising each
		/// part. For example, "max-val" splits into max and val, giving MaxVal. Several fields
		/// below break this pattern, so read the literal itself before relying on a name to guess
		/// its text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MaxVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("max-val");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Len = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("len");
		/// <summary>
		/// Value holds "value", Value1 holds "value1" and Val holds "val". These are three
		/// different texts in three separate fields. Each string literal in this class appears only
		/// once, so no two fields are filled from the same text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		/// <summary>
		/// Ref holds the plain "ref" text. PercentRefParam further down holds "%ref-param", a
		/// different literal, so the two are looked up separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetFormOrUsercontrolName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-form-or-usercontrol-name");
		/// <summary>
		/// Fields with one- or two-character names hold exactly the literal shown. The same applies
		/// to S, S1 to S4, R1 to R4, D1, D2, C1, C2, X, Y and N. Each such name is the upper-cased
		/// form of its own literal: S4 holds "s4" and N holds "n".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s4");
		/// <summary>
		/// The literal has no hyphen between its inner words, so "isinitializingcomponent" stays
		/// one lowercase run inside the text. Only the first letter of that run is capitalised in
		/// the field name RemoveIsinitializingcomponentVar.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveIsinitializingcomponentVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-isinitializingcomponent-var");
		/// <summary>
		/// A leading percent sign in a literal becomes the word Percent in the field name, and the
		/// sign stays part of the looked-up text. PercentBoolean therefore holds "%boolean", not
		/// "boolean". The same mapping produces PercentPrivate, PercentExtends, PercentClass and
		/// the other Percent fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentPrivate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentExtends = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%extends");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class");
		/// <summary>
		/// The literal is wrapped in asterisks and ends in a question mark. Both are dropped from
		/// the field name, so InitializingCompFlag alone does not reveal the text
		/// "*initializing-comp-flag?*". Any code that matches by text must use the full literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitializingCompFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*initializing-comp-flag?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		/// <summary>
		/// The numbered R fields are written from R4 down to R1. Their initializers therefore run
		/// in that descending order. In each case the digit in the name equals the digit in the
		/// literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r1");
		/// <summary>
		/// RestTry, TryCode2 and TryCode1 hold "rest-try", "try-code2" and "try-code1". As
		/// elsewhere, the higher number is written first. Declaration order is the only order these
		/// lookups follow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestTry = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-try");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCode2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-code2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryCode1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-code1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Atts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("atts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		/// <summary>
		/// PercentMethod holds the prefixed "%method". MethodName, MethodType and MethodArgs above
		/// it hold unprefixed hyphenated texts. Only the literal with the percent sign is named
		/// with Percent.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Operator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("operator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentResume = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%resume");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-opt");
		/// <summary>
		/// PercentResumeNext holds "%resume-next", and PercentResume holds "%resume". These are two
		/// distinct literals, so the two fields hold separate lookups even though one name extends
		/// the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentResumeNext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%resume-next");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetMethodFinalizer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-method-finalizer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-elements");
		/// <summary>
		/// PercentFinally holds "%finally". PercentFinal further down holds "%final". The two names
		/// differ only by their ending, and each is set from its own literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentFinally = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%finally");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryComments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-comments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-ref");
		/// <summary>
		/// The text "*is-discarding*" is wrapped in asterisks, which the name drops. Here the
		/// leading Is comes from the word is inside the literal, not from a trailing question mark
		/// as it does for IsString or IsEmptySegment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDiscarding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-discarding*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryElems2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-elems2");
		/// <summary>
		/// Stat holds "stat", while LastStat holds "last-stat". Each field receives only its own
		/// literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryElems1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-elems1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seq1");
		/// <summary>
		/// Initializers never read one another. If an initializer read a field declared below it,
		/// that field would still be null at that moment, because fields are set strictly in
		/// textual order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentTry = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%try");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Block = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractDeclarationsFromBlock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-declarations-from-block");
		/// <summary>
		/// VariableList2 is written above VariableList1, so "variable-list2" is looked up first.
		/// PercentVariableList later holds the percent-prefixed "%variable-list", a third separate
		/// literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableList2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable-list2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableList1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("variable-list1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-vars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-decls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-vars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-decls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentFinal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%final");
		/// <summary>
		/// The literal "segment-includes?" ends in a question mark that the name simply drops, with
		/// no Is prefix added. HasCastToDynamic at the top follows the same pattern for
		/// "has-cast-to-dynamic?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Initialization = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initialization");
		/// <summary>
		/// The field holds only the atom that getSymbol returned for this text. Reading
		/// GenerateNewDeclarationFromFragments makes no further call. Whatever the symbol later
		/// stands for depends on code that reads this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewDeclarationFromFragments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-declaration-from-fragments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vars2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vars2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vars1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vars1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVariableList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeparateVarDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("separate-var-decls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractExpressionFromInitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-expression-from-init-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
		/// <summary>
		/// PercentVar holds "%var", and Var further down holds "var". PercentVariable holds
		/// "%variable". These are three distinct texts, so a caller matching "%var" must use
		/// PercentVar, not Var.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
		/// <summary>
		/// The literal is the bare "string". The Keyword suffix appears only in the field name
		/// StringKeyword and is not part of the looked-up text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix");
		/// <summary>
		/// Only the first letter of each hyphen-separated part is capitalised. "toint32-str"
		/// therefore becomes Toint32Str, with "int32" left lowercase inside the name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Toint32Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("toint32-str");
		/// <summary>
		/// D1 and D2 are separated by UserType. This shows the fields are not sorted by name, so
		/// the position of a line tells nothing about its literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("user-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDimensionValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dimension-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentVoid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%ref-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Description = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("description");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-log");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultantBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resultant-body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentUpgradeTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%upgrade-todo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSourceEwis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-ewis");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Src = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("src");
		/// <summary>
		/// Val holds "val", and Value holds "value". Src, Body and the other one-word fields nearby
		/// follow the same rule: the field name is the literal with its first letter capitalised.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AccessedField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("accessed-field");
		/// <summary>
		/// Caret holds the single-character literal "^". Fields whose literal is punctuation are
		/// named after the character rather than built from the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentException = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%exception");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%catch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCallExplicit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call-explicit");
		/// <summary>
		/// The literal contains a plus sign after "sw-feature", and the field name drops it.
		/// SwFeatureOnErrorToTryCatch therefore stands for "sw-feature+on-error-to-try-catch". Only
		/// the literal keeps the plus.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureOnErrorToTryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+on-error-to-try-catch");
		/// <summary>
		/// Asterisks around "*switchable-feature-manager*" are removed in the field name. The
		/// looked-up text keeps them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentThrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%throw");
		/// <summary>
		/// The arrow "-&gt;" in "number-&gt;string" becomes the word To in the field name.
		/// CompleteNameToExp follows the same rule for "complete-name-&gt;exp".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorNumberString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error-number-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("error-number");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExceptionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateThrowStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-throw-statement");
		/// <summary>
		/// IsString holds "string?". Here a trailing question mark became an Is prefix, unlike
		/// SegmentIncludes. StringAppend holds "string-append" and StringKeyword holds "string", so
		/// the three share a word but not their text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Elements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollapseConcatenations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collapse-concatenations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewExceptionParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-exception-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExceptionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-exception-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		/// <summary>
		/// Minus holds the bare "-", while PercentMinus a few lines below holds "%-". These are
		/// separate literals in separate fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Filename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CutUnsecureNamespace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cut-unsecure-namespace");
		/// <summary>
		/// PercentQuestion holds "%?". The question mark here is the whole operator text, not a
		/// predicate suffix, so no Is prefix was formed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentQuestion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoolCondition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bool-condition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentPlus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");
		/// <summary>
		/// Comparison operators follow the percent pattern. PercentGreaterEqual holds "%&gt;=",
		/// PercentGreater holds "%&gt;" and PercentNotEqual holds "%!=". The field names spell out
		/// the symbol characters in words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentGreaterEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentGreater = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNotEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%!=");
		/// <summary>
		/// FalseForReplacement and TrueForReplacement hold hyphenated texts. PercentFalse and
		/// PercentTrue further down hold "%false" and "%true", separate literals in separate
		/// fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FalseForReplacement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("false-for-replacement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueForReplacement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("true-for-replacement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-stat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%case");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSelectCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%select-case");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Literal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("literal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnexpectedExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unexpected-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLiteralExpressions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-literal-expressions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%or");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Condition2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Condition1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition1");
		/// <summary>
		/// PercentEqualEqual holds "%==". PercentEquals further down holds the single "%=". The
		/// names differ by one word, so check the literal before using either.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentEqualEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-literal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsExpressionComparedToLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-expression-compared-to-literal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%not");
		/// <summary>
		/// IsEqual holds "equal?". The trailing question mark became an Is prefix, as with
		/// IsString.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-comment-statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentElse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%else");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentFalse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentSeq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentTrue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Condition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentParen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentReturn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentIf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");
		/// <summary>
		/// IsEmptySegment holds "empty-segment?". The question mark at the end of the text again
		/// became an Is prefix at the start of the name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-opt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom N = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
		/// <summary>
		/// PercentNothing holds "%nothing", and ColonNothing holds ":nothing". A leading colon in a
		/// literal becomes the word Colon in the name, in the same way a percent sign becomes
		/// Percent.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nothing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonNothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentInitValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%init-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEffectsFreeInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-effects-free-init");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDotnetPositionSensibleExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-dotnet-position-sensible-expression?");
		/// <summary>
		/// The colon-prefixed ":new", ":funcall" and ":call" sit next to the percent-prefixed
		/// "%new" and "%call". Each pair shares a word but not its text, so ColonNew and PercentNew
		/// hold separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonFuncall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-identifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsARealProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-real-property?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ident = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ident");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExprRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->exp");
		/// <summary>
		/// This field's name matches the runtime type it is initialized from. That clash is why
		/// every initializer here writes the full namespace path. Its own initializer resolves
		/// because the path starts at Zenletia, a name no member of this class takes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDotnetSecondaryEffectsExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-dotnet-secondary-effects-expression?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// The literal "callxoperator" has no hyphens. The field name CallXOperator adds word
		/// breaks that the text itself does not contain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// X holds the one-letter "x", in the same way Y and N hold "y" and "n".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer, so it runs after every other field has been set. The
		/// literal keeps its asterisks, while the name DeffIdentation drops them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
