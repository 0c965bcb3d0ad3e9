/*
 * Implements a family of interpreter closures, selected by an integer id, that take one argument,
 * bind it into a fresh frame and run a body in the closure's environment extended by that frame.
 * apply is the entry point: it picks the frame builder and body for the id. When no frame is
 * produced, it falls back to returning the empty stream, returning the operator symbol itself, or
 * throwing. Id 1 splits an expression into functor and rest, maps an id-2 closure over the rest to
 * evaluate each operand depth-first, then applies the evaluated functor. call resumes the
 * stream-driven steps, and KnownSymbols holds the names those steps look up and bind.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_hfofsbm_mtq {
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
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    /// <summary>
    /// Closure whose behavior is chosen by closureid; every body reads the env field it inherits
    /// from ClosureAtom.
    /// </summary>
    [Serializable()]
    public class WithClosure : ClosureAtom {
        
        /// <summary>
        /// Selects which body apply runs (0 to 3); getcopy carries it over so a copy keeps the same
        /// behavior.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but the constructor does not read it; only the environment is passed
        /// to the base class.
        /// </summary>
        public WithClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Succeeds only for an argument list of exactly one element. For (obj) it returns a frame
        /// binding field to obj; for () or (a b) it returns the empty stream, which apply treats as
        /// no match.
        /// </summary>
        public Flowable BuildFieldFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.FieldSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ApplyFieldAccess(Environment env, Globals globals) {
            // Applies res-> to the one-element list (field), wraps that value in a one-element
            // list and passes it to %dot-with, returning its value; both applications pass null as
            // the expression argument.
            return env.lookupVariable(KnownSymbols.DotWithSymbol).apply(env.lookupVariable(KnownSymbols.ResultArrowSymbol).apply(env.lookupVariable(KnownSymbols.FieldSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Uses the same single-argument rule; the lone element is the expression that the
        /// functor/rest split works on.
        /// </summary>
        public Flowable ExpandOperand(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
                return this.FlatMapExpansion(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FlatMapExpansion(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable fallhead = null;
            fallhead = this.CheckExpression(exp, cframe, env, globals);
            // flatmap runs call label 0 on each frame from CheckExpression; call reads the state
            // array by position, so exp, env and globals must stay in this order.
            return fallhead.flatmap(new GenericInternalFunction(this, 0, new object[] {
                        exp,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Adds original-structure on top of the functor/rest frame. FlatMapExpansion passes the
        /// expression it received, so this is the value from before wfeCheckExpression replaced it.
        /// </summary>
        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KnownSymbols.OriginalStructureSymbol, ((Flowable)(exp))));
            return cframe;
        }
        
        public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null result rejects the expression and yields the empty stream; a non-null result
            // is cast to Compound, so a non-list value would throw here.
            exp = WfeHelper.wfeCheckExpression(exp);
            if (System.Object.ReferenceEquals(exp, null)) {
                return KStream.theEmptyStream;
            }
            else {
                return this.BindFunctorAndRest(((Compound)(exp)), cframe, env, globals);
            }
        }
        
        /// <summary>
        /// For (f a b), binds functor to f and hands (a b) on as the rest; the empty list produces
        /// no frame.
        /// </summary>
        public Flowable BindFunctorAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.FunctorSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Wraps the remaining elements in a SegmentAtom ending at nil and binds it to rest,
            // completing the frame that ApplyMapSegment reads.
            return cframe = cframe.addBinding(new Binding(KnownSymbols.RestSymbol, ((Flowable)(new  SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// Runs in the environment extended by the functor/rest frame. It first has map-segment
        /// apply a new id-2 closure, built over this same environment, across rest and defines the
        /// outcome as new-rest. It then evaluates functor against the optimized environment and
        /// applies that value to new-rest. The order matters: result reads new-rest, and the return
        /// reads result.
        /// </summary>
        public Flowable ApplyMapSegment(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(KnownSymbols.NewRestSymbol, env.lookupVariable(KnownSymbols.MapSegmentSymbol).apply(new WithClosure(2, env, globals).crossCons(env.lookupVariable(KnownSymbols.RestSymbol).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(KnownSymbols.ResultSymbol, env.lookupVariable(KnownSymbols.EvalSymbol).apply(env.lookupVariable(KnownSymbols.FunctorSymbol).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(KnownSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals)))).forceAllSolutions();
            return env.lookupVariable(KnownSymbols.ResultSymbol);
        }
        
        /// <summary>
        /// Same single-argument rule, binding x; id 2 uses this, which makes it the per-operand
        /// step handed to map-segment.
        /// </summary>
        public Flowable BindXFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.XSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvalDepthFirst(Environment env, Globals globals) {
            // Applies eval-depth-first to the one-element list (x) and returns its value directly,
            // without defining result.
            return env.lookupVariable(KnownSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Identical binding of x, used by id 0.
        /// </summary>
        public Flowable BindElementFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.XSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Evaluates x with eval against the optimized environment, defines the value as result in
        /// that environment and returns the looked-up result.
        /// </summary>
        public Flowable EvaluateElement(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(KnownSymbols.ResultSymbol, env.lookupVariable(KnownSymbols.EvalSymbol).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            return env.lookupVariable(KnownSymbols.ResultSymbol);
        }
        
        /// <summary>
        /// Continuation entry for GenericInternalFunction. Label 0 comes from FlatMapExpansion,
        /// with arg as the frame and state holding exp, env and globals. Label 1 comes from apply
        /// id 1, with state holding only globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable rv = null;
            switch (label) {
                case 1:
                    // Extends this closure's own env, not a passed one, with arg's head frame,
                    // going through the static InternalFunction.addjoinresult that all instances
                    // share.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    rv = this.ApplyMapSegment(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 0:
                    rv = this.BindOriginalStructure(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return rv;
        }
        
        /// <summary>
        /// args is the argument list; exp is tested against callxoperator and, when the frame
        /// builder fails, may itself become the result. Each case runs its body only when its
        /// builder did not return the empty stream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable rv = null;
            Flowable trampoline = null;
            bool tempBool = false;
            switch (this.closureid) {
                case 2:
                    trampoline = this.BindXFrame(args, env, globals);
                    tempBool = (trampoline == KStream.theEmptyStream);
                    if (!(tempBool)) {
                        rv = this.EvalDepthFirst(env.adjoin(((Frame)(trampoline.getHead()))), globals);
                    }
                    break;
                case 3:
                    trampoline = this.BuildFieldFrame(args, env, globals);
                    tempBool = (trampoline == KStream.theEmptyStream);
                    if (!(tempBool)) {
                        rv = this.ApplyFieldAccess(env.adjoin(((Frame)(trampoline.getHead()))), globals);
                    }
                    break;
                case 1:
                    trampoline = this.ExpandOperand(args, env, globals);
                    tempBool = (trampoline == KStream.theEmptyStream);
                    if (!(tempBool)) {
                        // With callxoperator, every frame in the stream goes through call label 1,
                        // giving a stream of results; otherwise only the head frame is used and
                        // one result is returned.
                        tempBool = (exp == KnownSymbols.CallXOperatorSymbol);
                        if (!(tempBool)) {
                            rv = this.ApplyMapSegment(env.adjoin(((Frame)(trampoline.getHead()))), globals);
                        }
                        else {
                            rv = trampoline.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 0:
                    trampoline = this.BindElementFrame(args, env, globals);
                    tempBool = (trampoline == KStream.theEmptyStream);
                    if (!(tempBool)) {
                        rv = this.EvaluateElement(env.adjoin(((Frame)(trampoline.getHead()))), globals);
                    }
                    break;
            }
            // No-match fallback. For callxoperator, the empty stream reports failure, and any
            // other symbol is returned unchanged: id 0 given (a b) with exp = foo returns foo. A
            // non-symbol exp raises OutOfTheLanguageException.
            tempBool = (trampoline != KStream.theEmptyStream);
            if (!(tempBool)) {
                tempBool = (exp != KnownSymbols.CallXOperatorSymbol);
                if (!(tempBool)) {
                    rv = KStream.theEmptyStream;
                }
                else {
                    tempBool = !(exp is SymbolAtom);
                    if (!(tempBool)) {
                        rv = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return rv;
        }
        
        /// <summary>
        /// Rebinds the same id to another environment; the null globals is never read by the
        /// constructor.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new WithClosure(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// Symbols fetched once from SymbolTable when the class is initialized. apply compares exp with
    /// == against CallXOperatorSymbol, so the match holds only when exp is the very atom stored
    /// here.
    /// </summary>
    [Serializable()]
    public class KnownSymbols {
        
        public static SymbolAtom DotWithBangSymbol = SymbolTable.getSymbol("%dot-with-bang");
        
        public static SymbolAtom BangWithArrowSymbol = SymbolTable.getSymbol(":bang-with->");
        
        public static SymbolAtom IsStringSymbol = SymbolTable.getSymbol("string?");
        
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
        
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        
        public static SymbolAtom DotBangSymbol = SymbolTable.getSymbol("%dot-bang");
        
        public static SymbolAtom BangArrowSymbol = SymbolTable.getSymbol(":bang->");
        
        public static SymbolAtom SeqSymbol = SymbolTable.getSymbol("%seq");
        
        public static SymbolAtom StatementSymbol = SymbolTable.getSymbol("statement");
        
        public static SymbolAtom ObjSymbol = SymbolTable.getSymbol("obj");
        
        public static SymbolAtom WithSymbol = SymbolTable.getSymbol("%with");
        
        public static SymbolAtom WithArrowSymbol = SymbolTable.getSymbol(":with->");
        
        public static SymbolAtom FieldSymbol = SymbolTable.getSymbol("field");
        
        public static SymbolAtom ResultArrowSymbol = SymbolTable.getSymbol("res->");
        
        public static SymbolAtom DotWithSymbol = SymbolTable.getSymbol("%dot-with");
        
        public static SymbolAtom DotWithArrowSymbol = SymbolTable.getSymbol(":dot-with->");
        
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        
        public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }
    
    /// <summary>
    /// Holds one shared StringAtom, created when the class is first initialized, so every reader of
    /// EmptyString gets the same instance.
    /// </summary>
    [Serializable()]
    public class StringConstants {
        
        public static StringAtom EmptyString = new StringAtom("");
    }
}
