/*
 * Sets up a depth-first evaluator for s-expressions inside an interpreter environment.
 * PreludeLoader defines the variable eval-depth-first as a SegmentClosure, then applies whatever
 * the environment holds under segment. A SegmentClosure with id 1 splits a one-element argument
 * list into a functor and a rest segment. It asks map-segment to run an id-2 closure over the
 * rest, then applies the evaluated functor to the mapped results. Each id-2 call hands its element
 * back to eval-depth-first, so nested arguments are evaluated before the call that contains them,
 * while intermediate values travel through frames adjoined to the closure's environment under the
 * names in SegmentSymbols.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_CALLAREX_CALLAREXObujwfSvmft_mtq {
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// One closure class whose behaviour is picked by closureid. apply runs the matching body, and
    /// call is the continuation target, with labels 0 and 1, for the flatmap steps that apply
    /// creates.
    /// </summary>
    [System.Serializable()]
    public class SegmentClosure : ClosureAtom {
        
        /// <summary>
        /// 0 evaluates its argument with eval, 1 does the functor/rest split and 2 forwards to
        /// eval-depth-first. Any other value leaves value null in apply, so apply returns null and
        /// skips the fallback.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is not stored; only the id and env (through the base constructor) are kept.
        /// </summary>
        public SegmentClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Every body first tries to match args into a frame; a match yields a frame and a failure
        /// yields KStream.theEmptyStream, which drives the fallback below. exp is consulted only
        /// for the callxoperator check and for that fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable value = null;
            
            switch (closureid) {
                case 2:
                    value = this.BindXFirst(args, env, globals);
                    if ((value != KStream.theEmptyStream)) {
                        result = this.EvalDepthFirst(env.adjoin(((Frame)(value.getHead()))), globals);
                    }
                    break;
                case 1:
                    value = this.EvaluateFirst(args, env, globals);
                    if ((value != KStream.theEmptyStream)) {
                        #region Insert pattern 'ActionModel-CallXOperator'
                        // When exp is the callxoperator atom, every frame in value is mapped
                        // through call label 1 rather than only the head frame. The == test
                        // compares references, so only the very atom stored in SegmentSymbols
                        // matches.
                        if ((exp == SegmentSymbols.CallxOperatorSymbol)) {
                            result = value.flatmap(new GenericInternalFunction(this, ((int)(1)), new object[] { globals }));
                        }
                        else {
                            // Otherwise only the head frame is used, adjoined as a new layer on
                            // the closure's environment so MapSegments can read functor and rest
                            // from it.
                            result = this.MapSegments(env.adjoin(((Frame)(value.getHead()))), globals);
                        }
                        #endregion
                    }
                    break;
                case 0:
                    value = this.BindXSecond(args, env, globals);
                    if ((value != KStream.theEmptyStream)) {
                        result = this.EvalResult(env.adjoin(((Frame)(value.getHead()))), globals);
                    }
                    break;
            }
            // When no frame matched, a callxoperator use yields an empty stream, a symbol
            // evaluates to itself and anything else raises OutOfTheLanguageException. For example,
            // BindXFirst given two arguments returns the empty stream, so a symbol exp comes back
            // unchanged.
            if ((value == KStream.theEmptyStream)) {
                #region Insert pattern 'ActionModel-CallXOperator'
                if ((exp == SegmentSymbols.CallxOperatorSymbol)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
                #endregion
            }
            return result;
        }
        
        /// <summary>
        /// Accepts only a list of exactly one element: (e) proceeds with e, while () or (e f) give
        /// the empty stream.
        /// </summary>
        public Flowable EvaluateFirst(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return this.EvaluateAndFlatMap(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The frame from EvaluateChecked goes through flatmap with label 0, so call adds the
        /// original-structure binding to each resulting frame.
        /// </summary>
        public Flowable EvaluateAndFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable value = null;
            value = this.EvaluateChecked(exp, cframe, env, globals);
            return value.flatmap(new GenericInternalFunction(this, ((int)(0)), new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Binds original-structure to the whole expression being split, e.g. (f a b), alongside
        /// functor and rest.
        /// </summary>
        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SegmentSymbols.OriginalStructureSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// If WfeHelper's check yields null the split fails with the empty stream. A non-null
        /// result is cast to Compound, so the check must hand back a list here.
        /// </summary>
        public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeCheckExpression(exp);
            if ((exp != null)) {
                return this.BindFunctor(((Compound)(exp)), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// For (f a b) this binds functor to f and passes (a b) on; an empty list cannot be split
        /// and fails.
        /// </summary>
        public Flowable BindFunctor(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SegmentSymbols.FunctorSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.BindRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps the remaining arguments, e.g. (a b), as a SegmentAtom ending in nil and binds it
        /// to rest. The value returned is the updated frame itself.
        /// </summary>
        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SegmentSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Works in two stored steps on the adjoined environment. First, new-rest receives
        /// map-segment applied to a fresh id-2 closure and the rest segment, so each element goes
        /// through eval-depth-first. Then result receives eval of the functor, applied to new-rest.
        /// For (f a b), a and b are evaluated depth-first before f's value is applied to them.
        /// </summary>
        public Flowable MapSegments(Environment env, Globals globals) {
            // The id-2 closure is built over this env, so its eval-depth-first lookup resolves
            // through the same frames, including functor and rest.
            env.defineVariable(SegmentSymbols.NewRestSymbol, env.lookupVariable(SegmentSymbols.MapSegmentSymbol).apply(new SegmentClosure(2, env, globals).crossCons(env.lookupVariable(SegmentSymbols.RestSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // env.optimize() is what eval receives as its environment argument, paired with the
            // functor.
            env.defineVariable(SegmentSymbols.ResultSymbol, env.lookupVariable(SegmentSymbols.EvalSymbol).apply(env.lookupVariable(SegmentSymbols.FunctorSymbol).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SegmentSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(SegmentSymbols.ResultSymbol);
        }
        
        /// <summary>
        /// Binds x to the single argument, using the same one-element rule as EvaluateFirst.
        /// </summary>
        public Flowable BindXFirst(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SegmentSymbols.XVariableSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// eval-depth-first is looked up when the element is processed, so whatever closure that
        /// name holds in env at that moment is applied to (x).
        /// </summary>
        public Flowable EvalDepthFirst(Environment env, Globals globals) {
            return env.lookupVariable(SegmentSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(SegmentSymbols.XVariableSymbol).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Matches exactly as BindXFirst does; the resulting frame feeds EvalResult in the id-0
        /// body.
        /// </summary>
        public Flowable BindXSecond(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SegmentSymbols.XVariableSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Stores eval of x against env.optimize() under result and returns it, without splitting x
        /// into functor and arguments.
        /// </summary>
        public Flowable EvalResult(Environment env, Globals globals) {
            env.defineVariable(SegmentSymbols.ResultSymbol, env.lookupVariable(SegmentSymbols.EvalSymbol).apply(env.lookupVariable(SegmentSymbols.XVariableSymbol).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(SegmentSymbols.ResultSymbol);
        }
        
        /// <summary>
        /// state holds the values captured when the GenericInternalFunction was built, and arg is
        /// the item flatmap supplies.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 0:
                    // For label 0, state holds exp, env and globals in the order
                    // EvaluateAndFlatMap packed them, and arg is the frame to extend.
                    result = this.BindOriginalStructure(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult, which is shared beyond this instance. The
                    // adjoin uses this closure's env, not an environment from state.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = this.MapSegments(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// A copy keeps the id but binds to the given env; passing null for globals changes
        /// nothing, since the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SegmentClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Key definitions
    /// </summary>
    [System.Serializable()]
    public class SegmentSymbols {
        
        /// <summary>
        /// Each symbol is fetched once from the symbol table by name. The callxoperator test in
        /// apply compares with ==, so it depends on getting these same instances back.
        /// </summary>
        public static SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        
        public static SymbolAtom CallxOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        
        public static SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        
        public static SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        
        public static SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        
        public static SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        
        public static SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        
        /// <summary>
        /// x names the single argument bound by BindXFirst and BindXSecond.
        /// </summary>
        public static SymbolAtom XVariableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        
        public static SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        
        public static SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        
        public static SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// The name is spelled "*deff-identation*" exactly, and lookups must use this same atom.
        /// </summary>
        public static SymbolAtom DeffIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
    
    /// <summary>
    /// Constants definitions
    /// </summary>
    [System.Serializable()]
    public class EmptyStrings {
        
        /// <summary>
        /// One shared StringAtom, used as the initial value of *deff-identation* in BuildPrelude.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
    }
    
    /// <summary>
    /// Loads the definitions into a given environment: initialize is the entry point, and
    /// BuildPrelude does the work.
    /// </summary>
    [System.Serializable()]
    public class PreludeLoader : FileBase {
        
        /// <summary>
        /// BuildPrelude's final value is forced completely before 1 is returned.
        /// </summary>
        public int initialize(Environment env, Globals globals) {
            BuildPrelude(env, globals).forceAllSolutions();
            return 1;
        }
        
        /// <summary>
        /// Steps run in sequence and each define is forced at once, so later steps see the bindings
        /// made before them.
        /// </summary>
        public Flowable BuildPrelude(Environment env, Globals globals) {
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // *deff-identation* is bound to the empty string atom before eval-depth-first is
            // defined.
            env.defineVariable(SegmentSymbols.DeffIndentationSymbol, EmptyStrings.EmptyString).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // eval-depth-first is defined twice on the same symbol, first with an id-0 closure and
            // then with an id-1 closure, both over env. Which one later lookups see depends on how
            // defineVariable treats a repeated name.
            env.defineVariable(SegmentSymbols.EvalDepthFirstSymbol, new SegmentClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(SegmentSymbols.EvalDepthFirstSymbol, new SegmentClosure(1, env, globals)).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // segment is not defined in this method; it is looked up in env and applied to an
            // empty argument list, and its value becomes BuildPrelude's result.
            return env.lookupVariable(SegmentSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
        }
    }
}
