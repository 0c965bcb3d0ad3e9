/*
 * Holds the shared symbol and literal atoms that a set of typing rules works with, and runs the
 * setup that applies those rules in an evaluation environment. SymbolCatalog resolves each of its
 * names through SymbolTable.getSymbol when the class is first used. LiteralCatalog builds fixed
 * integer and string atoms directly. TypeRules.initialize drives setup: it calls the function
 * bound to the segment symbol, forces a SegmentGoal, and then applies three rule classes to the
 * "&=", "&lset" and "&rset" form symbols, forcing all solutions of each result in turn. The env
 * and globals given to initialize pass unchanged into every step.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UBttjho_mtq
{
    /// <summary>
    /// Every field is public static and not readonly. It is filled once when the type is
    /// initialized, but any caller can still reassign it, and every later reader would then get the
    /// new atom. Static fields are not part of serialized instance data, so the Serializable
    /// attribute carries none of these atoms.
    /// </summary>
    [Serializable]
    public class SymbolCatalog
    {
        /// <summary>
        /// Each initializer passes an exact spelling to SymbolTable.getSymbol. Punctuation such as
        /// a leading colon, a leading ampersand, surrounding asterisks or a trailing question mark
        /// is part of the requested name, so a changed spelling requests a different name.
        /// </summary>
        public static SymbolAtom CallxOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom RSetForm = SymbolTable.getSymbol("&rset");
        public static SymbolAtom LSetForm = SymbolTable.getSymbol("&lset");
        public static SymbolAtom Type2 = SymbolTable.getSymbol("type2");
        public static SymbolAtom StringKeyword = SymbolTable.getSymbol(":string");
        public static SymbolAtom Tid = SymbolTable.getSymbol("tid");
        public static SymbolAtom OpBind = SymbolTable.getSymbol("opbind");
        public static SymbolAtom Type1 = SymbolTable.getSymbol("type1");
        public static SymbolAtom Exp2 = SymbolTable.getSymbol("exp2");
        public static SymbolAtom Exp1 = SymbolTable.getSymbol("exp1");
        /// <summary>
        /// Requested as "&amp;=", a different name from the bare "=" used for EqualSign.
        /// TypeRules.initialize hands this field to BindingRule.Apply.
        /// </summary>
        public static SymbolAtom AssignForm = SymbolTable.getSymbol("&=");
        public static SymbolAtom Scope = SymbolTable.getSymbol("scope");
        public static SymbolAtom SetDynamic = SymbolTable.getSymbol("setdynamic");
        public static SymbolAtom GetInitial = SymbolTable.getSymbol("getinitial");
        public static SymbolAtom IsSameReturn = SymbolTable.getSymbol("same-return?");
        public static SymbolAtom WeakLeftType = SymbolTable.getSymbol("weaklefttype");
        public static SymbolAtom RightTypeStatic = SymbolTable.getSymbol("right-type-static");
        public static SymbolAtom IsLateBindingType = SymbolTable.getSymbol("is-late-binding-type?");
        public static SymbolAtom GetWeakType = SymbolTable.getSymbol("get-weak-type");
        public static SymbolAtom WeakArrayStaticType = SymbolTable.getSymbol("weak-array-static-type");
        public static SymbolAtom ArrayStaticType = SymbolTable.getSymbol("array-static-type");
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
        public static SymbolAtom T = SymbolTable.getSymbol("t");
        public static SymbolAtom DerefCont = SymbolTable.getSymbol("derefcont");
        public static SymbolAtom ArrayRef = SymbolTable.getSymbol("array-ref");
        public static SymbolAtom F = SymbolTable.getSymbol("f");
        public static SymbolAtom FirstIndex = SymbolTable.getSymbol("first-index");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom PlusKeyword = SymbolTable.getSymbol(":+");
        public static SymbolAtom GivenArgs = SymbolTable.getSymbol("givenargs");
        public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom IsSame = SymbolTable.getSymbol("same?");
        public static SymbolAtom InstanceKeyword = SymbolTable.getSymbol(":instance");
        public static SymbolAtom ClassKeyword = SymbolTable.getSymbol(":class");
        public static SymbolAtom Dynamic = SymbolTable.getSymbol("dynamic");
        /// <summary>
        /// Differs from DotScope only by the surrounding asterisks, so the two fields request
        /// different names.
        /// </summary>
        public static SymbolAtom DotScopeGlobal = SymbolTable.getSymbol("*dot-scope*");
        public static SymbolAtom LeftType = SymbolTable.getSymbol("left-type");
        public static SymbolAtom MyConstraint = SymbolTable.getSymbol("myconstraint");
        public static SymbolAtom MyDynamicType = SymbolTable.getSymbol("mydynamictype");
        public static SymbolAtom MyStaticType = SymbolTable.getSymbol("mystatictype");
        /// <summary>
        /// Differs from ToType only by the asterisks around "totype".
        /// </summary>
        public static SymbolAtom ToTypeGlobal = SymbolTable.getSymbol("*totype*");
        public static SymbolAtom RightType = SymbolTable.getSymbol("right-type");
        public static SymbolAtom Static = SymbolTable.getSymbol("static");
        public static SymbolAtom ArrayDynamic = SymbolTable.getSymbol("array-dynamic");
        public static SymbolAtom ArrayDimList = SymbolTable.getSymbol("array-dimlist");
        public static SymbolAtom ArrayType = SymbolTable.getSymbol("array-type");
        public static SymbolAtom TypeConstraint = SymbolTable.getSymbol("type-constraint");
        public static SymbolAtom TyperGetDefaultPropToScalar = SymbolTable.getSymbol("typer-get-default-prop-to-scalar");
        public static SymbolAtom GetInnerType = SymbolTable.getSymbol("get-inner-type");
        public static SymbolAtom GetStaticType = SymbolTable.getSymbol("get-static-type");
        public static SymbolAtom Joint = SymbolTable.getSymbol("joint");
        public static SymbolAtom DimListKeyword = SymbolTable.getSymbol(":dimlist");
        public static SymbolAtom NewArrayType = SymbolTable.getSymbol("new-array-type");
        public static SymbolAtom EmptyKeyword = SymbolTable.getSymbol(":empty");
        public static SymbolAtom NewInnerType = SymbolTable.getSymbol("new-inner-type");
        public static SymbolAtom Arg = SymbolTable.getSymbol("arg");
        public static SymbolAtom UndetRangeKeyword = SymbolTable.getSymbol(":undetrange");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewArrayDims = SymbolTable.getSymbol("new-array-dims");
        public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
        /// <summary>
        /// A bare "=" name, separate from the "&amp;=" requested for AssignForm.
        /// </summary>
        public static SymbolAtom EqualSign = SymbolTable.getSymbol("=");
        public static SymbolAtom S = SymbolTable.getSymbol("s");
        public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
        public static SymbolAtom ElemsType = SymbolTable.getSymbol("elems-type");
        public static SymbolAtom Dims = SymbolTable.getSymbol("dims");
        public static SymbolAtom V = SymbolTable.getSymbol("v");
        public static SymbolAtom R = SymbolTable.getSymbol("r");
        public static SymbolAtom Value = SymbolTable.getSymbol("value");
        public static SymbolAtom Obj = SymbolTable.getSymbol("obj");
        public static SymbolAtom Deref = SymbolTable.getSymbol("deref");
        public static SymbolAtom RefType = SymbolTable.getSymbol("ref-type");
        public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");
        public static SymbolAtom ArrowKeyword = SymbolTable.getSymbol(":-->");
        public static SymbolAtom ToType = SymbolTable.getSymbol("totype");
        public static SymbolAtom FuncType = SymbolTable.getSymbol("functype");
        public static SymbolAtom CallForm = SymbolTable.getSymbol("&call");
        public static SymbolAtom ParamListForm = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom Args = SymbolTable.getSymbol("args");
        public static SymbolAtom IntFun = SymbolTable.getSymbol("intfun");
        public static SymbolAtom TypedIdForm = SymbolTable.getSymbol("&typed-id");
        public static SymbolAtom Sco = SymbolTable.getSymbol("sco");
        public static SymbolAtom Initial = SymbolTable.getSymbol("initial");
        public static SymbolAtom BangKeyword = SymbolTable.getSymbol(":!");
        public static SymbolAtom VariantGlobal = SymbolTable.getSymbol("*variant*");
        public static SymbolAtom IsNull = SymbolTable.getSymbol("null?");
        public static SymbolAtom IsBound = SymbolTable.getSymbol("bound?");
        public static SymbolAtom Type = SymbolTable.getSymbol("type");
        /// <summary>
        /// Requests ":rest" with its colon, so it does not share a name with Rest, which requests
        /// plain "rest".
        /// </summary>
        public static SymbolAtom RestKeyword = SymbolTable.getSymbol(":rest");
        public static SymbolAtom DotScope = SymbolTable.getSymbol("dot-scope");
        public static SymbolAtom BoundTo = SymbolTable.getSymbol("bound-to");
        public static SymbolAtom DotForm = SymbolTable.getSymbol("&dot");
        public static SymbolAtom Prop = SymbolTable.getSymbol("prop");
        public static SymbolAtom Y = SymbolTable.getSymbol("y");
        public static SymbolAtom IsVbPrimitiveLibrary = SymbolTable.getSymbol("is-vb-primitive-library?");
        public static SymbolAtom IdForm = SymbolTable.getSymbol("&id");
        public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
        public static SymbolAtom GetConstraint = SymbolTable.getSymbol("getconstraint");
        public static SymbolAtom NewlineGlobal = SymbolTable.getSymbol("*newline*");
        /// <summary>
        /// Differs from ToStringSymbol only by the surrounding asterisks.
        /// </summary>
        public static SymbolAtom ToStringGlobal = SymbolTable.getSymbol("*tostring*");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom ToStringSymbol = SymbolTable.getSymbol("tostring");
        public static SymbolAtom Clone = SymbolTable.getSymbol("clone");
        public static SymbolAtom MyType = SymbolTable.getSymbol("mytype");
        public static SymbolAtom Me = SymbolTable.getSymbol("me");
        public static SymbolAtom Myself = SymbolTable.getSymbol("myself");
        public static SymbolAtom Fail = SymbolTable.getSymbol("fail");
        public static SymbolAtom Self = SymbolTable.getSymbol("self");
        public static SymbolAtom TLang = SymbolTable.getSymbol("tlang");
        public static SymbolAtom Right = SymbolTable.getSymbol("right");
        public static SymbolAtom Left = SymbolTable.getSymbol("left");
        public static SymbolAtom TLiteral = SymbolTable.getSymbol("tliteral");
        public static SymbolAtom TrLang = SymbolTable.getSymbol("trlang");
        public static SymbolAtom IsNumber = SymbolTable.getSymbol("number?");
        public static SymbolAtom IsString = SymbolTable.getSymbol("string?");
        public static SymbolAtom IsBoolean = SymbolTable.getSymbol("boolean?");
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        /// <summary>
        /// ApplySegment looks this name up in the environment, so whatever it is bound to when
        /// initialize runs is what gets called.
        /// </summary>
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
    }
    /// <summary>
    /// The atoms here are built with new, not through the symbol table. Like SymbolCatalog's
    /// fields, these are public static and reassignable, and each access returns whichever instance
    /// the field holds at that moment.
    /// </summary>
    [Serializable]
    public class LiteralCatalog
    {
        /// <summary>
        /// One and Zero wrap 1 and 0 as single IntegerAtom instances that every reader of the
        /// fields shares.
        /// </summary>
        public static IntegerAtom One = new IntegerAtom(1);
        public static IntegerAtom Zero = new IntegerAtom(0);
        public static StringAtom RSetName = new StringAtom("RSet");
        public static StringAtom CloseParen = new StringAtom(")");
        public static StringAtom OpenParen = new StringAtom("(");
        public static StringAtom LSetName = new StringAtom("LSet");
        public static StringAtom MatchCaseBang = new StringAtom("match-case!");
        /// <summary>
        /// Has a space on each side of the equals sign, unlike the bare "=" symbol. Placed between
        /// strings a and b, it gives "a = b".
        /// </summary>
        public static StringAtom EqualsSeparator = new StringAtom(" = ");
    }
    /// <summary>
    /// Declares no instance fields, so every step reads its state from the env and globals
    /// arguments. All setup is done by calling initialize.
    /// </summary>
    [Serializable]
    public class TypeRules : FileBase
    {
        /// <summary>
        /// Runs the setup steps in a fixed order. It forces each returned Flowable to produce all
        /// of its solutions before starting the next step, so each step completes before the next
        /// begins.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // ApplySegment runs first. It calls whatever env binds to the segment symbol, so env
            // must already resolve that name when initialize is called.
            ApplySegment(env, globals).forceAllSolutions();
            // RunSegmentGoal forces its own SegmentGoal internally and returns a new ResultStream,
            // which is forced here as well.
            RunSegmentGoal(env, globals).forceAllSolutions();
            // Each rule class receives the form symbol it is applied to, plus the same env and
            // globals. All three rule applications come after both segment steps.
            BindingRule.Apply(SymbolCatalog.AssignForm, env, globals).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            // The "&lset" form goes to OperatorBindRule, while the "&rset" form on the next line
            // goes to SetterRule, so the two forms are handled by different rule classes.
            OperatorBindRule.Apply(SymbolCatalog.LSetForm, env, globals).forceAllSolutions();
            SetterRule.Apply(SymbolCatalog.RSetForm, env, globals).forceAllSolutions();
            // Always returns 1. Nothing from the forced streams feeds into this value, so callers
            // cannot learn from it whether any step produced solutions.
            return 1;
        }

        /// <returns> Flowable
        /// </returns>
        /// <param name="env">Environment
        /// </param>
        /// <param name="globals">Globals
        /// </param>
        public Flowable RunSegmentGoal(Environment env, Globals globals)
        {
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) new SegmentGoal(env, globals)).forceAllSolutions();
            // The SegmentGoal above is forced to completion before this ResultStream is created,
            // so the goal has already run by the time the caller receives the stream. The stream
            // is built from the same env and globals.
            return new ResultStream(env, globals);
        }

        /// <returns> Flowable
        /// </returns>
        /// <param name="env">Environment
        /// </param>
        /// <param name="globals">Globals
        /// </param>
        public Flowable ApplySegment(Environment env, Globals globals)
        {
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            // Looks up the segment symbol in env and applies the bound value with an empty
            // argument list, a null Flowable and globals. The Flowable it returns goes back
            // unforced, and initialize forces it.
            return env.lookupVariable(SymbolCatalog.Segment).apply((Compound) Compound.nil, (Flowable) null, globals);
        }
		
		/// <summary>
		/// Parameterless and empty, so creating an instance does no setup; initialize must be
		/// called for the rules to be applied.
		/// </summary>
		public TypeRules()
		{
		}
    }
}
