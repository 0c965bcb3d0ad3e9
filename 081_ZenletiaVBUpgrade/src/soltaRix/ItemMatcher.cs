/*
 * Defines three pattern-matching type constructors and two synthesized closures for menu-property
 * forms in the Kablok runtime. Each matcher's `match` checks an argument list and returns either a
 * binding `Frame` or `KStream.theEmptyStream` on failure. Matchers whose checks may yield several
 * frames continue through `flatmap` and `GenericInternalFunction`, which call back into `call`
 * with a numeric label and a saved state array. The closures installed as the `ResTo` method by
 * `execbody` bind their arguments as one segment under `Params`. They then apply a result function
 * from the environment to a list built from looked-up bindings.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.soltaRix {
    // Type Constructor Definition
    [Serializable]
    public class ItemMatcher : TypeConstructor {
        /// <summary>
        /// Creates an `ItemMatcher` over the given environment and binds it to `functor`, returning
        /// whatever `defineVariable` returns.
        /// </summary>
        public static Flowable RegisterItem(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new ItemMatcher(env, globals));
        }
    
        
        /// <summary>
        /// The `ResTo` method is defined only while the environment is not yet initialized, so
        /// repeated `execbody` calls do not redefine it.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(SymbolCatalog.ResTo, new CrossJoinClosure(0, env, globals));
            }
        }
    
        // Function Clause
        
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            // Succeeds only when the argument list has exactly one element, binding it to `Text`
            // in a fresh frame. An empty list or a list of two or more gives the empty stream.
            Frame cframe = PairFrame.nil;
    
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Text, exp.car));
            return cframe;
        }
    
        public ItemMatcher(Environment e, Globals g) : base(SymbolCatalog.FormMnuText) {
            env = e;
            globals = g;
            // The `type` field and the `RMenuProperty` variable both point this constructor at
            // `RMenuProperty`, the same symbol that `SequenceMatcher.CheckSegmentType` tests its
            // elements against.
            type = SymbolCatalog.RMenuProperty;
            e.defineVariable(SymbolCatalog.RMenuProperty, this);
        }
    }
    
    // Synthesized Closure
    [Serializable]
    public class SegmentClosure4 : ClosureAtom {
    
        /// <summary>
        /// Starts from an empty frame and never fails: the whole argument list, empty or not,
        /// becomes one segment.
        /// </summary>
        public Flowable ExpandSegment(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
    
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // `SegmentAtom(exp, Compound.nil)` spans from the first argument to the end of the
            // list, so `Params` holds every argument; `iseg` is unused here.
            return (cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil))));
        }
    
        /// <summary>
        /// Builds the argument list as `Name` consed onto the elements of `Params`, then applies
        /// the value of `FormMnuOptionNameResult` to it with a null expression. Both lookups happen
        /// in the environment passed in, which callers extend with the matched frame first.
        /// </summary>
        public Flowable ApplyCrossCons(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.FormMnuOptionNameResult).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), null, globals);
        }
    
        // End of clauses
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch(label) {
                case 0: {
                    // `addjoinresult` is a static field on `InternalFunction`, so this adjoined
                    // environment is shared state that any other closure's `call` overwrites.
                    InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                    // `state[0]` is the `Globals` object stored by the `GenericInternalFunction`
                    // built in `apply`.
                    result = ApplyCrossCons(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                }
            }
            return result;
        }
        
        
        /// <summary>
        /// Selects the clause in `apply`; only 0 has a body, so any other id yields null unless the
        /// empty-stream fallback applies.
        /// </summary>
        public int closureid = 0;
        
        public SegmentClosure4(int cid, Environment env, Globals globals) : base(env) {closureid = cid;}
        /// <summary>
        /// `exp` acts as a mode flag as well as the form being applied.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable flow = null;
            Flowable process = null;
            switch (closureid) {
                case 0: {
                    process = ExpandSegment(args, env, globals);
                    if ((object) process != KStream.theEmptyStream) {
                        // Outside the `CallxOperator` mode only the first frame of the match is
                        // used, applied directly in an environment extended with it.
                        if ((object) exp != SymbolCatalog.CallxOperator) {
                            flow = ApplyCrossCons(env.adjoin((Frame) process.getHead()), globals);
                        } else {
                            // In `CallxOperator` mode each frame of the match stream is applied
                            // through `call` label 0, and the results are combined into one
                            // stream.
                            flow = process.flatmap(new GenericInternalFunction(this, 0, globals));
                        }
                    }
                    break;
                }
                default: {
                    break;
                }
            }
            // Reached only when matching fails. `CallxOperator` mode yields an empty stream, a
            // symbol is returned unevaluated, and any other expression raises
            // `OutOfTheLanguageException`. Since `ExpandSegment` always returns a frame, clause 0
            // never takes this path.
            if ((object) process == KStream.theEmptyStream) {
                if ((object) exp == SymbolCatalog.CallxOperator) {
                    flow = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    flow = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return flow;
        }
    
        /// <summary>
        /// The copy keeps the clause id but is rebound to `env`, and its `Globals` argument is
        /// null.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SegmentClosure4(closureid, env, null);
        }
    }
    
    // Type Constructor Definition
    [Serializable]
    public class ElementMatcher : TypeConstructor {
        /// <summary>
        /// Binds a new `ElementMatcher` to `functor` in `env`.
        /// </summary>
        public static Flowable RegisterElement(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new ElementMatcher(env, globals));
        }
    
        
        /// <summary>
        /// Installs `SegmentClosure4` as `ResTo`, which looks up `Name`, the same symbol this
        /// matcher binds.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(SymbolCatalog.ResTo, new SegmentClosure4(0, env, globals));
            }
        }
    
        // Function Clause
        
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            // Accepts exactly one argument and binds it to `Name`. Any other arity gives the empty
            // stream.
            Frame cframe = PairFrame.nil;
    
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car));
            return cframe;
        }
    
        /// <summary>
        /// Like the other matchers, it registers itself under `RMenuProperty` in `e`, using
        /// `FormMnuOptionName` as its functor.
        /// </summary>
        public ElementMatcher(Environment e, Globals g) : base(SymbolCatalog.FormMnuOptionName) {
            env = e;
            globals = g;
            type = SymbolCatalog.RMenuProperty;
            e.defineVariable(SymbolCatalog.RMenuProperty, this);
        }
    }
    
    // Synthesized Closure
    [Serializable]
    public class CrossSegmentClosure : ClosureAtom {
    
        /// <summary>
        /// Never fails: all arguments are bound together as one `Params` segment.
        /// </summary>
        public Flowable ExpandCrossSegment(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            
            return AddCrossSegmentBinding(exp, exp, cframe, env, globals);
        }
    
        public Flowable AddCrossSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return (cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil))));
        }
    
        /// <summary>
        /// Applies `FormMnuOptionResult` to a list whose first element is `Props`, second is
        /// `Events`, and remaining elements are those of `Params`. With `Props` bound to p,
        /// `Events` to e and `Params` to (x y), the list is (p e x y).
        /// </summary>
        public Flowable ApplyCrossProduct(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.FormMnuOptionResult).apply(env.lookupVariable(SymbolCatalog.Props).crossCons(env.lookupVariable(SymbolCatalog.Events).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil))), null, globals);
        }
    
        // End of clauses
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch(label) {
                case 0: {
                    // Shares the static `addjoinresult` field with `SegmentClosure4.call`.
                    InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                    result = ApplyCrossProduct(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                }
            }
            return result;
        }
        
        
        public int closureid = 0;
        
        public CrossSegmentClosure(int cid, Environment env, Globals globals) : base(env) {closureid = cid;}
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable flow = null;
            Flowable process = null;
            switch (closureid) {
                case 0: {
                    process = ExpandCrossSegment(args, env, globals);
                    if ((object) process != KStream.theEmptyStream) {
                        // A non-`CallxOperator` call uses only the head frame; `CallxOperator`
                        // maps every frame through label 0.
                        if ((object) exp != SymbolCatalog.CallxOperator) {
                            flow = ApplyCrossProduct(env.adjoin((Frame) process.getHead()), globals);
                        } else {
                            flow = process.flatmap(new GenericInternalFunction(this, 0, globals));
                        }
                    }
                    break;
                }
                default: {
                    break;
                }
            }
            // Same fallback as `SegmentClosure4`: empty stream, the symbol itself, or
            // `OutOfTheLanguageException`.
            if ((object) process == KStream.theEmptyStream) {
                if ((object) exp == SymbolCatalog.CallxOperator) {
                    flow = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    flow = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return flow;
        }
    
        public override ClosureAtom getcopy(Environment env) {
            return new CrossSegmentClosure(closureid, env, null);
        }
    }
    
    // Type Constructor Definition
    [Serializable]
    public class SequenceMatcher : TypeConstructor {
        public static Flowable RegisterSequence(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new SequenceMatcher(env, globals));
        }
    
        
        /// <summary>
        /// Installs `CrossSegmentClosure` as `ResTo`; its lookups of `Props` and `Events` use the
        /// symbols this matcher binds.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(SymbolCatalog.ResTo, new CrossSegmentClosure(0, env, globals));
            }
        }
    
        // Quantified Function Clause
        
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            // Expects a first element shaped as a `PropertiesKey` form followed by exactly one
            // `EventsKey` form.
            Frame cframe = PairFrame.nil;
        
            if ((exp == Compound.nil)) {
                return KStream.theEmptyStream;
            }
            // For each frame from the properties match, label 2 in `call` checks the remaining
            // `exp.cdr` against the events form.
            return MatchSequenceFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
        }
    
        // Quantified Functor
        
        public Flowable MatchSequenceItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Requires exactly one remaining element, so zero or extra trailing forms make the
            // whole match fail.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
                return KStream.theEmptyStream;
            }
            return MatchSequenceElement(exp.car, cframe, env, globals);
        }
    
        // Quantified Lexp
        
        public Flowable MatchSequenceElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // `wfeFunctorCheckExpression` returns null unless the expression fits `EventsKey`; on
            // a match, the form's arguments after its head are matched.
            if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.EventsKey)) != null)) {
                return MatchSequenceTail(((Compound) exp).cdr, cframe, env, globals);
            }
            
            
            return KStream.theEmptyStream;
        }
    
        public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSequenceLoop(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Binds `Events` to a segment of the form's arguments. Each argument must satisfy
        /// `CheckItemType`, and the result is the frame with the binding only if every argument
        /// passed.
        /// </summary>
        public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable flow = null;
            Frame backup = cframe;
            // The segment starts and ends at `iseg` (initially equal to `exp`), so it begins empty
            // and grows as `setEnd` moves its end past each checked element. Because it is already
            // in `cframe`, the bound value grows with it.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Events, seg));
            
            for (; exp != Compound.nil; seg.setEnd(exp)) {
                if (((object)(flow = CheckItemType(exp.car, backup, env, globals))) == KStream.theEmptyStream) {
                    break;
                }
                exp = exp.cdr;
        
                // When a check yields several frames, the loop resumes from the remaining list
                // once for each frame through label 1, with the same segment start `iseg`.
                if (!flow.isSingletonStream()) {
                    return flow.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
                }
                // `backup` carries the frame returned by the last check into the next one.
                backup = (Frame) flow.getHead();
            }
        
            return FinishSequence(exp, cframe, env, globals);
        }
    
        // Quantified Atom
        
        public Flowable CheckItemType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Passes the frame through unchanged when the element is an `REventDeclaration` type,
            // and gives the empty stream otherwise.
            if (!AMHelper.isType(SymbolCatalog.REventDeclaration, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
    
        /// <summary>
        /// `exp` is nil only if the loop consumed every element; stopping early at a failing
        /// element gives the empty stream.
        /// </summary>
        public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    
        // Quantified Function Clause
        
        public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Matches the first element only if it has the `PropertiesKey` shape, then checks its
            // arguments.
            if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PropertiesKey)) != null)) {
                return MatchFunctorTail(((Compound) exp).cdr, cframe, env, globals);
            }
            
            
            return KStream.theEmptyStream;
        }
    
        public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Binds `Props` to the arguments of the properties form, each of which must have type
        /// `RMenuProperty`. For example, with arguments (a b) both of that type: after a passes,
        /// the end moves to (b); after b, it moves to nil. `Props` then spans a and b, and
        /// `FinishSegment` returns the frame. An empty argument list binds an empty segment and
        /// succeeds.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable flow = null;
            Frame backup = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Props, seg));
            
            for (; exp != Compound.nil; seg.setEnd(exp)) {
                // The first element that fails the type test stops the loop, leaving `exp` non-nil
                // so that `FinishSegment` fails.
                if (((object)(flow = CheckSegmentType(exp.car, backup, env, globals))) == KStream.theEmptyStream) {
                    break;
                }
                exp = exp.cdr;
        
                if (!flow.isSingletonStream()) {
                    // Multiple frames from a check resume the loop through label 0, starting at
                    // the element after the one just checked.
                    return flow.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
                }
                backup = (Frame) flow.getHead();
            }
        
            return FinishSegment(exp, cframe, env, globals);
        }
    
        /// <summary>
        /// Tests elements against `RMenuProperty`, the type every matcher in this file registers
        /// as.
        /// </summary>
        public Flowable CheckSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(SymbolCatalog.RMenuProperty, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
    
        /// <summary>
        /// Succeeds only when the whole argument list was consumed.
        /// </summary>
        public Flowable FinishSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    
        // End of clauses
        public override Flowable call(int label, object[] state, Sexp arg) {
            // Dispatches continuation labels. Label 2 receives (remaining list, env, globals),
            // while labels 1 and 0 receive (remaining list, segment start, env, globals); `arg` is
            // the frame produced by the previous step.
            Flowable result = null;
            switch(label) {
                case 2: {
                    result = MatchSequenceItems((Compound)state[0], ((Frame) arg), (Environment)state[1], (Globals)state[2]);
                    break;
                }
                case 1: {
                    result = MatchSequenceLoop((Compound)state[0], (Compound)state[1], ((Frame) arg), (Environment)state[2], (Globals)state[3]);
                    break;
                }
                case 0: {
                    result = MatchSegmentLoop((Compound)state[0], (Compound)state[1], ((Frame) arg), (Environment)state[2], (Globals)state[3]);
                    break;
                }
            }
            return result;
        }
        
        
        /// <summary>
        /// Uses `FormMnuOption` as its functor and, like the other two matchers, sets its type to
        /// `RMenuProperty`.
        /// </summary>
        public SequenceMatcher(Environment e, Globals g) : base(SymbolCatalog.FormMnuOption) {
            env = e;
            globals = g;
            type = SymbolCatalog.RMenuProperty;
            e.defineVariable(SymbolCatalog.RMenuProperty, this);
        }
    }

}
