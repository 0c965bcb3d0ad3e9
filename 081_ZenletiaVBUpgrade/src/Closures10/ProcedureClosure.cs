/*
 * Two closure classes map an integer id to one of four binder/body pairs, and apply runs the pair
 * chosen by that id. Each binder accepts an argument list of exactly one element and returns a
 * frame binding SymbolRegistry.XSymbol to that element, or the shared empty stream when the shape
 * does not match. Each body resolves SymbolRegistry.ConstructorKeyword in the extended environment
 * and applies it to a one-element compound that holds a type-name atom. That compound is built on
 * first use and then kept in a static TypeNameAtoms field. When binding fails, apply returns the
 * empty stream for CallXOperatorSymbol, returns any other symbol unchanged, and throws for
 * everything else.
 */
namespace Zenletia.VBUpgrade.Closures10 {
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.exceptions;
    
    /// <summary>
    /// Closure whose behaviour depends only on closureid and the environment it captures; the
    /// constructor's globals argument is not stored.
    /// </summary>
    [Serializable()]
    public class ProcedureClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The environment goes to the ClosureAtom base, where apply reads it as this.env; only the
        /// id is kept here.
        /// </summary>
        public ProcedureClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Selects the rule pair that apply uses: 3 is BindFirstArgument/ApplyCachedArgs, 2 is
        /// BindSecondArgument/ApplyUnlessFalse, 1 is BindThirdArgument/ApplyCachedTail and 0 is
        /// BindLastArgument/ApplyCachedLast.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Runs the binder for this id and, if it matched, runs the paired body in the closure's
        /// environment extended by the binder's frame; exp is read only when matching fails, to
        /// choose the fallback.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Starts as null rather than the empty stream. An id outside 0 to 3 therefore matches
            // no case, skips the fallback block below and returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchingStream = null;
            switch (this.closureid) {
                case 3:
                    matchingStream = this.BindFirstArgument(args, this.env, globals);
                    // Failure is detected by reference equality with the single
                    // KStream.theEmptyStream instance, so binders must return exactly that object
                    // to signal no match.
                    if ((matchingStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // The binder's frame is adjoined to this.env, the captured environment,
                        // not to any caller environment; the body then resolves names against
                        // captured bindings plus XSymbol.
                        result = this.ApplyCachedArgs(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)matchingStream.getHead()))), globals);
                    }
                    break;
                case 2:
                    matchingStream = this.BindSecondArgument(args, this.env, globals);
                    if ((matchingStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.ApplyUnlessFalse(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)matchingStream.getHead()))), globals);
                    }
                    break;
                case 1:
                    matchingStream = this.BindThirdArgument(args, this.env, globals);
                    if ((matchingStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.ApplyCachedTail(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)matchingStream.getHead()))), globals);
                    }
                    break;
                case 0:
                    matchingStream = this.BindLastArgument(args, this.env, globals);
                    if ((matchingStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.ApplyCachedLast(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)matchingStream.getHead()))), globals);
                    }
                    break;
            }
            // Reached for every id whose binder rejected the argument shape, for example an empty
            // list or a list of two elements.
            if ((matchingStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Compared by reference with the registry's symbol, so only that exact atom
                // instance yields the empty stream here.
                if ((exp == SymbolRegistry.CallXOperatorSymbol)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    // Any other symbol atom passes through unchanged as the result.
                    result = exp;
                }
                else {
                    // A non-symbol exp that no rule accepts is reported as outside the language
                    // instead of yielding a value.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Matches only a list of exactly one element: (a) gives exp not nil and exp.cdr nil, so
        /// XSymbol is bound to a. () fails the first test, (a b) fails the second, and both return
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty PairFrame.nil and reassigns the result of addBinding, so the
            // returned frame is whatever addBinding produced.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The car is cast to Flowable, so an element of another type raises
                // InvalidCastException here instead of a failed match.
                pairFrame = pairFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    SymbolRegistry.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return pairFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Looks up the constructor by name in env at call time, then applies it to the cached
        /// compound built from FormWindowStateName, passing null as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The ?? assignment builds ReservedCompound40 on the first call and stores it, so
            // later calls pass the same compound instance.
            return env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply(
                        (TypeNameAtoms.ReservedCompound40 
                            ?? (TypeNameAtoms.ReservedCompound40 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TypeNameAtoms.FormWindowStateName)), 
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Same one-element shape test and XSymbol binding as BindFirstArgument; it feeds
        /// ApplyUnlessFalse for id 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                pairFrame = pairFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    SymbolRegistry.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return pairFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Conditional body: it uses the constructor only when the flag procedure reports false,
        /// and otherwise yields an empty compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyUnlessFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The flag binding is called with no arguments, and the head of its result is compared
            // by reference with Globals.FALSE; any other head counts as not false.
            if ((env.lookupVariable(SymbolRegistry.CurrentMigrationToNetPlatformFlag).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, 
                        null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // False case: apply the constructor to the cached compound holding
                // Vb6FormShowConstantsName, created once in ReservedCompound41.
                return env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply(
                            (TypeNameAtoms.ReservedCompound41 
                                ?? (TypeNameAtoms.ReservedCompound41 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TypeNameAtoms.Vb6FormShowConstantsName)), 
                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            // Non-false case returns Compound.nil instead of the empty stream, so the caller's
            // fallback block is not involved.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// One-element shape test that binds XSymbol, used for id 1 together with ApplyCachedTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                pairFrame = pairFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    SymbolRegistry.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return pairFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies the constructor to the compound built from FormBorderStyleName, kept in
        /// ReservedCompound42 after the first call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply(
                        (TypeNameAtoms.ReservedCompound42 
                            ?? (TypeNameAtoms.ReservedCompound42 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TypeNameAtoms.FormBorderStyleName)), 
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// One-element shape test that binds XSymbol, used for id 0 together with ApplyCachedLast.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                pairFrame = pairFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    SymbolRegistry.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return pairFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies the constructor to the compound built from MdiLayoutName, kept in
        /// ReservedCompound43 after the first call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedLast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply(
                        (TypeNameAtoms.ReservedCompound43 
                            ?? (TypeNameAtoms.ReservedCompound43 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TypeNameAtoms.MdiLayoutName)), 
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Produces a closure with the same id over a different environment; null is passed for
        /// globals because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ProcedureClosure(this.closureid, env, null);
        }
    }
    
    /// <summary>
    /// Same dispatch and fallback scheme as ProcedureClosure, but its four bodies use different
    /// type-name atoms and cache slots.
    /// </summary>
    [Serializable()]
    public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Stores only the id; the environment goes to the base class and globals is not kept.
        /// </summary>
        public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Selects the rule pair: 3 is Head, 2 is Left, 1 is Right and 0 is Tail, each a
        /// BindXOperand paired with an ApplyXCache body.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Same control flow as ProcedureClosure.apply: bind, adjoin the frame to this.env, run the
        /// body, or fall back on the empty stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Left null so that an id with no case skips both the body and the fallback, and apply
            // returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchingStream = null;
            switch (this.closureid) {
                case 3:
                    matchingStream = this.BindHeadOperand(args, this.env, globals);
                    if ((matchingStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // The binder's frame head is cast to Frame and adjoined to the captured
                        // environment before the body runs.
                        result = this.ApplyHeadCache(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)matchingStream.getHead()))), globals);
                    }
                    break;
                case 2:
                    matchingStream = this.BindLeftOperand(args, this.env, globals);
                    if ((matchingStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.ApplyLeftCache(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)matchingStream.getHead()))), globals);
                    }
                    break;
                case 1:
                    matchingStream = this.BindRightOperand(args, this.env, globals);
                    if ((matchingStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.ApplyRightCache(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)matchingStream.getHead()))), globals);
                    }
                    break;
                case 0:
                    matchingStream = this.BindTailOperand(args, this.env, globals);
                    if ((matchingStream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.ApplyTailCache(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)matchingStream.getHead()))), globals);
                    }
                    break;
            }
            // Fallback for a rejected argument shape: the empty stream for CallXOperatorSymbol,
            // the symbol itself for other symbols, and an exception otherwise.
            if ((matchingStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolRegistry.CallXOperatorSymbol)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    result = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Accepts exactly one argument and binds it to XSymbol; a missing or extra argument
        /// returns the empty-stream sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                pairFrame = pairFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    SymbolRegistry.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return pairFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies the constructor to the compound built from DashStyleName, kept in
        /// ReservedCompound44 once built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadCache(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply(
                        (TypeNameAtoms.ReservedCompound44 
                            ?? (TypeNameAtoms.ReservedCompound44 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TypeNameAtoms.DashStyleName)), 
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Same one-element check as BindHeadOperand, used for id 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeftOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                pairFrame = pairFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    SymbolRegistry.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return pairFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies the constructor to the compound built from ComboBoxStyleName, kept in
        /// ReservedCompound45 once built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLeftCache(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply(
                        (TypeNameAtoms.ReservedCompound45 
                            ?? (TypeNameAtoms.ReservedCompound45 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TypeNameAtoms.ComboBoxStyleName)), 
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Same one-element check as BindHeadOperand, used for id 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRightOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                pairFrame = pairFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    SymbolRegistry.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return pairFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies the constructor to the compound built from SystemDrawingColorName, kept in
        /// ReservedCompound64, a slot outside the 40 to 45 run the other bodies use.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRightCache(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply(
                        (TypeNameAtoms.ReservedCompound64 
                            ?? (TypeNameAtoms.ReservedCompound64 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TypeNameAtoms.SystemDrawingColorName)), 
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Same one-element check as BindHeadOperand, used for id 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                pairFrame = pairFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                                    SymbolRegistry.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return pairFrame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies the constructor to the compound built from CheckStateName, kept in
        /// ReservedCompound63 after the first call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailCache(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.ConstructorKeyword).apply(
                        (TypeNameAtoms.ReservedCompound63 
                            ?? (TypeNameAtoms.ReservedCompound63 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TypeNameAtoms.CheckStateName)), 
                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Copies only the id onto a new environment; any per-instance state other than closureid
        /// and the environment is not carried over.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SequenceClosure(this.closureid, env, null);
        }
    }
}
