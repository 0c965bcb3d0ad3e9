/*
 * Rewrites a matched call expression into a `:valinarray` application built from two of the call's
 * parts. The closure below first matches its arguments against the `expression` pattern. Next it
 * splits that expression into a frame of bindings: `fun-ref` for the first operand, `index` for
 * the single item of the second operand's parameter list, and `f` for a segment of whatever
 * follows. If a frame is produced, it is joined to the environment, and the `:valinarray` value is
 * applied to the `->res` results for `fun-ref` and `index`. Otherwise the result is
 * `Compound.nil`. The second namespace holds the interned symbols and string atoms that this code
 * and its siblings read.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Kablok.Runtime.evaluator.environments;
    using Kablok.Runtime.evaluator.streams;
    using Kablok.Runtime.matcher;
    using Kablok.Runtime.parser.sexpressions;
    using Kablok.Runtime.parser.sexpressions.atoms;
    using Kablok.Runtime.parser.sexpressions.compounds;
    using Kablok.Runtime.utils;
    using System;
    
    
    /// <summary>
    /// Closure atom whose `apply` runs a fixed destructure-then-rebuild rule; it also acts as the
    /// `DelayedCallInterface` target for the continuation created in `BindArguments`, dispatched
    /// through `call`.
    /// </summary>
    [Serializable()]
    public class SSDesignerWidgetsTabs_CTabs_Item : ClosureAtom
    {
        
        /// <summary>
        /// The given environment is handed to `ClosureAtom`, and `apply` later reads it as `env`
        /// when matching the arguments.
        /// </summary>
        public SSDesignerWidgetsTabs_CTabs_Item(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Entry point when the closure is invoked: it binds the incoming arguments to the
        /// `expression` symbol in a new environment, then delegates all the work to `EvaluateBody`,
        /// returning its result directly.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchedEnv = null;
            // `mmpat` matches `args` against the `expression` pattern relative to the closure's
            // captured environment; `EvaluateBody` later reads the `expression` variable from the
            // environment returned here.
            matchedEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ExpressionSymbol, args, env);
            return EvaluateBody(matchedEnv, globals);
        }
        
        /// <summary>
        /// Pulls the matched expression out of `env` and tries to split it into bindings. On
        /// success it builds the two-element argument list `((-&gt;res fun-ref) (-&gt;res index))`
        /// and applies `:valinarray` to it. On failure it returns `Compound.nil`.
        /// </summary>
        public Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // `getHead` takes the first element of whatever the matcher bound to `expression`, so
            // only that first match is rewritten.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ExpressionSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            // Destructuring starts from the empty `PairFrame`; each binding step returns an
            // extended frame rather than receiving one from the caller.
            Frame frame = PairFrame.nil;
            // Reference comparison against the shared `theEmptyStream` instance is how every
            // helper below signals failure, so any helper returning a different empty value would
            // be treated as success here.
            if (((object)((bindings = EvaluateArguments(expression, frame, env, globals))) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                // Only the head of the bindings stream is used: the first frame produced by
                // `BindArguments` is adjoined, making `fun-ref`, `index` and `f` visible to the
                // lookups below.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead())));
                // Reading inside out: `->res` is applied to the one-element list holding the
                // `fun-ref` value, and again to the list holding the `index` value. The two
                // results are consed into a two-element list, and the value bound to `:valinarray`
                // is applied to that list. Each `apply` here passes null as its expression
                // argument and shares `globals`.
                return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ValInArray).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ResultArrow).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.FunctionRef).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ResultArrow).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.IndexSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            else {
                // Failure path: nothing was matched, so the rule yields `Compound.nil` instead of
                // a rewritten form.
                bindings = PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// First destructuring step: the expression must satisfy `WfeHelper`'s functor check
        /// against the `&amp;call` symbol. A null result means no match and yields the empty
        /// stream. Otherwise the checked expression's `cdr`, its operands, goes on to
        /// `BindArguments`.
        /// </summary>
        public Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The check's return value replaces `exp` and is cast to `Compound`, so a non-null
            // result is relied on to be a compound.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.CallMarker)))) != null)) {
                return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the call's operands in order. The first operand becomes `fun-ref`. The second must
        /// be accepted by `ExtractSingleArgument`. Everything after the second is bound later,
        /// through the `call` continuation, as a segment under `f`. Example: operands `(X
        /// (&amp;param-list I) a b)` give `fun-ref=X`, `index=I`, `f=segment(a b)`.
        /// </summary>
        public Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool isEmpty = ((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((isEmpty == false)) {
                // With no operands at all, the `else` branch returns the empty stream before any
                // binding is made.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.FunctionRef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                // Zero operands: fail, so `EvaluateBody` returns `Compound.nil`.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isEmpty = ((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((isEmpty == false)) {
                // The second operand is parsed with the frame that already holds `fun-ref`, so the
                // frame it yields carries both bindings.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable argumentStream = ExtractSingleArgument(exp.car, cframe, env, globals);
                SSDesignerWidgetsTabs_CTabs_Item callback = this;
                int label = 0;
                // The `state` array is positional, and `call` reads it by index. Slot 0 holds the
                // operands after the second, slot 1 the environment, and slot 2 `globals`, so
                // changing this order breaks the cast in `call`.
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // `flatmap` passes each element of `argumentStream` to `call` with label 0, which
                // adds the `f` segment binding. When `argumentStream` is the empty stream,
                // `BindArguments` returns whatever `flatmap` yields for it.
                return argumentStream.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(callback)), label, state))));
            }
            else {
                // Only one operand (just the function reference): fail, so at least two operands
                // are required.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation body for label 0: it turns the remaining operands into the `f` binding by
        /// passing the same list as both the segment and its iteration position.
        /// </summary>
        public Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds `f` to a `SegmentAtom` spanning `exp` and ending at `Compound.nil`, so it covers
        /// every remaining operand; the `iseg` parameter is accepted but not read here.
        /// </summary>
        public Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The new frame is returned as the `Flowable` result, so each element `flatmap`
            // produces is a frame with `fun-ref`, `index` and `f`. When no operands remain, the
            // segment covers `Compound.nil` instead of failing.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.FunctionName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Parses the second operand: it must pass `WfeHelper`'s functor check against
        /// `&amp;param-list`, after which its `cdr` (the list items) is passed to
        /// `AddSingleBinding`; otherwise the empty stream signals failure.
        /// </summary>
        public Flowable ExtractSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ParamListMarker)))) != null)) {
                return AddSingleBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a parameter list of exactly one item and binds it to `index`. An empty list, or
        /// one with two or more items, fails, so `(&amp;param-list I)` matches while
        /// `(&amp;param-list)` and `(&amp;param-list I J)` do not.
        /// </summary>
        public Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Non-nil with a nil `cdr` is the exactly-one-element test; both comparisons are by
            // reference to the shared `Compound.nil`.
            if (((((object)(exp)) != ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
                        && (((object)(exp.cdr)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.IndexSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // Success returns the extended frame itself as the `Flowable` that `BindArguments`
                // then flatmaps.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Dispatch point for continuations created by `GenericInternalFunction` with this closure
        /// as callback: `label` selects the body, `state` carries the captured values, and `arg` is
        /// the stream element being mapped.
        /// </summary>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Only label 0 exists; any other label leaves `result` null and returns it unchanged.
            switch (label) {
                case 0:
                    // `arg` is cast to `Frame` because the stream being flatmapped is the frame
                    // returned by `AddSingleBinding`; `state[0]` is the operand list after the
                    // second, and the other two slots are the environment and `globals`, cast in
                    // order.
                    result = BuildSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
    }
}
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel
{
    using Kablok.Runtime.parser;
    using Kablok.Runtime.parser.sexpressions.atoms;
    using System;
    
    
    /// <summary>
    /// Holds the interned symbols shared by the rules in this namespace. Each field is resolved
    /// once through `SymbolTable.getSymbol` when the class is first used, so comparisons against
    /// them elsewhere can be by reference. The closure above reads eight of them.
    /// </summary>
    [Serializable()]
    public class SymbolLookup
    {
        
        public SymbolLookup()
        {
        }
        /// <summary>
        /// `-&gt;res` and `:valinarray` name variables looked up in the environment and applied as
        /// functions by `EvaluateBody`; this file only reads them from the environment and never
        /// binds them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
        /// <summary>
        /// `&amp;call` and `&amp;param-list` are the functor symbols passed to `WfeHelper` to
        /// recognise the call form and its parameter list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        /// <summary>
        /// `fun-ref`, `f` and `index` are the binding names written by `BindArguments`,
        /// `AddSegmentBinding` and `AddSingleBinding`, and read back after the frame is adjoined.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
        /// <summary>
        /// Pattern name used both by `apply` when matching and by `EvaluateBody` when reading the
        /// match back, so both must refer to this same symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendedPairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
    
    /// <summary>
    /// Shared literal atoms for the rules in this namespace: thirty compound slots that start out
    /// null, then string atoms for type names, property names and table keys. All are public,
    /// mutable statics.
    /// </summary>
    [Serializable()]
    public class Literals2
    {
        
        public Literals2()
        {
        }
        /// <summary>
        /// Each compound slot is null when the class is initialised; any code that reads one must
        /// handle null until something assigns it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache01 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache02 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache03 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache04 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache05 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache06 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache07 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache08 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache09 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache13 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache14 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache23 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache24 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache25 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache26 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache27 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache28 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache29 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache30 = null;
        /// <summary>
        /// String atoms are built with `new` rather than taken from a table, so each field is its
        /// own instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        /// <summary>
        /// Fully qualified .NET type names written out as string atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPageCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabControl.TabPageCollection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotebookClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSDesignerWidgetsTabs.SSNotebook");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// These four alignment strings begin with a leading space, unlike `TabAlignmentTypeName`,
        /// so the space is part of the atom's value and is kept in any comparison or output.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.TabAlignment.Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.TabAlignment.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.TabAlignment.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.TabAlignment.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabAlignmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment");
        /// <summary>
        /// Plain property names written as string atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMetaWidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureMetaWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMetaHeightProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureMetaHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PagesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pages");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageNavigationProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageNavigation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Page");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlEnabledProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlEnabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        /// <summary>
        /// Upper-case names used as keys, distinct from the mixed-case property names above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// Kept verbatim, including its leading underscore, because its value is the full string
        /// given here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabPage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
