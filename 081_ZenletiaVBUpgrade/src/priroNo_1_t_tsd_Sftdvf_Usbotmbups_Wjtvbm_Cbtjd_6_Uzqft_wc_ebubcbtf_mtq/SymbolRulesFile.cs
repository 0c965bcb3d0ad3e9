/*
 * Fills an evaluator Environment with a set of named definitions, using shared symbol and string
 * atoms kept in static fields. WellKnownSymbols gets each of its atoms from SymbolTable.getSymbol,
 * and Constants builds its atoms directly. Both classes set these fields in their static
 * initializers, and SymbolRulesFile reads them when it binds definitions. initialize runs
 * DefineGlobals first, then installs a match rule, a closure and three type constructors, forcing
 * each resulting Flowable with forceAllSolutions before the next step. DefineGlobals ends by
 * looking up and applying whatever env holds under "segment", so that name must already be bound
 * in env when initialize is called.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq
{
    #region WellKnownSymbols
    [Serializable]
    public partial class WellKnownSymbols
    {
        /// <summary>
        /// Each field holds the atom that SymbolTable.getSymbol returns for its literal name, so
        /// other code can bind or compare against these references without repeating the lookup.
        /// The fields are public, static and not readonly, so any code can assign a different atom,
        /// and every later reader, including initialize and DefineGlobals, then sees the new one.
        /// The initializers run in the order written the first time the class is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        /// <summary>
        /// The field name and the literal differ in case and word breaks here: CallXOperator holds
        /// "callxoperator", so search by the literal when matching a field to its name in scripts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-param");
        /// <summary>
        /// Several literals begin with "&amp;", ":" or "&gt;&gt;", and the field names drop those
        /// prefixes; Id holds "&amp;id", not "id", so a lookup of "id" gives a different atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
        /// <summary>
        /// TypeSymbol and GetTypeSymbol add a Symbol suffix that the literals "type" and "get-type"
        /// do not have.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        /// <summary>
        /// SymbolTableVariable holds the starred name "*symbol-table*", like DeffIdentation and
        /// FormatExpression above; the stars are part of the name passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCallExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-call-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-exp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpandedRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expanded-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropForCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-prop-for-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        /// <summary>
        /// ToRes ("to-res") and ArrowRes ("-&gt;res") are looked up from different strings and are
        /// therefore separate fields that must not be treated as interchangeable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        /// <summary>
        /// initialize passes Bang to RuleConstructor.DefineMatchRule, so changing this field
        /// changes the name under which that rule is installed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bang = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&bang");
        /// <summary>
        /// initialize binds BangWith in env to an AppendClosure built with the integer 3.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BangWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&bang-with");
        /// <summary>
        /// initialize passes WithExpression to NilTypeConstructor.Create.
        /// Constants.WithExpressionList holds the same name inside parentheses, but as a plain
        /// string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        /// <summary>
        /// WithJokerKeyword (":with-joker") and WithJoker ("&amp;with-joker") differ only in their
        /// prefix and come from separate getSymbol calls; initialize uses only WithJoker, passing
        /// it to SymbolTypeConstructor.Create.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJokerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with-joker");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithoutMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>without-map");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJoker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with-joker");
        /// <summary>
        /// The same split holds for JokerDotKeyword (":joker-dot") and JokerDot ("&amp;joker-dot");
        /// initialize uses only JokerDot, passing it to PairTypeConstructor.Create.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JokerDotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":joker-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JokerDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&joker-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expression");
    }
    #endregion
    
    #region                                    Constants
    [Serializable]
    public partial class Constants
    {
        /// <summary>
        /// Each field here is a single atom instance created once and shared by every use of the
        /// field. DefineGlobals binds EmptyString, cast to Flowable, as the value of
        /// "*deff-identation*", so that binding refers to this same instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// MinusOne is an IntegerAtom built from -1 and, like the others, is public and assignable,
        /// so it can be replaced for all readers at once.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BangString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseBang = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// WithExpressionList is a StringAtom whose text looks like a list containing
        /// "&amp;with-expression". It is a string, not a parsed Compound, so it does not match list
        /// values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WithExpressionList = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(&with-expression)");
    }	
    
    #endregion
    
    #region                                    SymbolRulesFile           
    /// <summary>
    /// SymbolRulesFile declares no fields of its own. Everything it sets up goes into the
    /// Environment passed in and is keyed by the static atoms above, so calling initialize again on
    /// the same env repeats every definition against that env.
    /// </summary>
    [Serializable]
    public class SymbolRulesFile : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Requires env to already bind "segment" (see DefineGlobals). Each step's Flowable is
        /// forced with forceAllSolutions right away instead of being returned, so the definitions
        /// are made in the order written, and an exception from any step stops the steps after it.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Runs first so that "*deff-identation*" and "eval-depth-first" are bound before the
            // rule, closure and constructors below are added. Forcing here also drives the
            // Flowable returned from applying "segment".
            DefineGlobals(env, globals).forceAllSolutions();
            // Installs the match rule keyed by the "&bang" atom, passing the same env and globals.
            RuleConstructor.DefineMatchRule(WellKnownSymbols.Bang, env, globals).forceAllSolutions();
            // Binds "&bang-with" to an AppendClosure built with 3, env and globals. The integer is
            // passed through unchanged, and 0 and 1 are used for the other AppendClosure bindings
            // in DefineGlobals.
            env.defineVariable(WellKnownSymbols.BangWith, new AppendClosure((int)3, env, globals)).forceAllSolutions();
            // The three constructor calls differ in the kind of type they build (nil, symbol,
            // pair) and in the atom they receive. Swapping atoms between these lines would attach
            // the wrong constructor kind to a name.
            NilTypeConstructor.Create(WellKnownSymbols.WithExpression, env, globals).forceAllSolutions();
            SymbolTypeConstructor.Create(WellKnownSymbols.WithJoker, env, globals).forceAllSolutions();
            PairTypeConstructor.Create(WellKnownSymbols.JokerDot, env, globals).forceAllSolutions();
            // The result is the constant 1 on every path that returns normally. It is not derived
            // from any step's outcome, so callers cannot use it to tell whether a definition
            // succeeded.
            return (int)1;
        }
        /// <summary>
        /// Returns the Flowable produced by applying "segment" without forcing it. initialize
        /// forces it, so a direct caller of DefineGlobals must call forceAllSolutions itself to
        /// drive that result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineGlobals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each of these statements forces the shared Compound.nil and discards the result.
            // None of them receives env or globals, and none adds a binding.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // Makes the shared Constants.EmptyString the value of "*deff-identation*". The
            // explicit cast to Flowable is what lets a StringAtom be passed as the bound value.
            env.defineVariable(WellKnownSymbols.DeffIdentation, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Constants.EmptyString).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // "eval-depth-first" is defined twice in a row, first with a closure built from 0,
            // then with one built from 1, and each result is forced before the next line. What the
            // name holds afterwards therefore depends on how defineVariable treats a repeated
            // name, and reordering or removing either line can change it.
            env.defineVariable(WellKnownSymbols.EvalDepthFirst, new AppendClosure((int)0, env, globals)).forceAllSolutions();
            env.defineVariable(WellKnownSymbols.EvalDepthFirst, new AppendClosure((int)1, env, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // Looks up "segment" in env at call time and applies it with Compound.nil as the
            // arguments and null as the second parameter, passing globals through. The Flowable
            // from apply becomes DefineGlobals' return value.
            return env.lookupVariable(WellKnownSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
    }	
    
    #endregion
}
