/*
 * Defines five pattern type constructors and four zero-argument closures for the interpreter's
 * Lisp-style evaluator. Each type's static Define method builds an instance and binds the caller's
 * functor to it; the instance's constructor has already bound RescueVbExpression to it in the same
 * environment. A type's match method turns an expression into a frame: the pair type binds SymbolA
 * and SymbolB for a two-element expression or yields the empty stream, while the other four always
 * bind Params to a SegmentAtom over the whole expression. A type's execbody installs two closures,
 * id 0 under ExpressionType and id 1 under ResTo, taken from the closure class declared just
 * before it, except the pair type, which uses PairJoinClosure. Each closure runs its body only for
 * an empty argument list and otherwise falls back on its exp argument.
 */
namespace Zenletia.VBUpgrade.Interpreter {
    /// <summary>
    /// Pattern type that matches only expressions of exactly two elements, exposing them to later
    /// evaluation as SymbolA and SymbolB.
    /// </summary>
    [System.Serializable]
    public class PairPatternType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Construction comes first, and the constructor binds RescueVbExpression in env. The
        /// functor is bound afterwards, so both names end up referring to the same instance. The
        /// value returned is whatever defineVariable returns for the functor binding.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PairPatternType(env, globals));
        }
        /// <summary>
        /// Installs the type's two methods in env. The two closure ids decide which method body
        /// each instance runs when applied.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Methods are installed only while env reports that it is not initialized, so an
            // environment that is already initialized keeps the methods it has.
            if (!env.IsInitialized()) {
                // Id 0 goes under ExpressionType and id 1 under ResTo; the pattern closures below
                // use the same numbering, with id 0 running the Boolean body.
                env.defineMethod(LispSymbols.ExpressionType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PairJoinClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PairJoinClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Returns either a frame of bindings, meaning a match, or the empty stream, meaning no
        /// match. It starts from PairFrame.nil, so a frame that comes back holds only the bindings
        /// added here.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only a length of exactly two matches. For example, (x y) gives SymbolA = x and
            // SymbolB = y, while (x), (x y z) and the empty list all fall through to the empty
            // stream.
            if (exp.Length() == 2) {
                // addBinding returns the extended frame, which has to be stored back into frame or
                // the binding would be lost.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Steps to the rest of the list so that car on the next line reads the second
                // element.
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            } else {
                // The empty stream is the no-match result, distinct from an empty frame, which
                // would mean a match that binds nothing.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The symbol handed to the base constructor is Xor, and type is set to RescueVbExpression;
        /// the four other pattern types in this file pass their own symbols to the base
        /// constructor.
        /// </summary>
        public PairPatternType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(LispSymbols.Xor) {
            // The environment and globals are kept in inherited fields for later use by the
            // instance.
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            // This binding runs during construction, so every instance rebinds RescueVbExpression
            // in its environment, including instances that are never passed through
            // DefinePairPattern.
            e.defineVariable(LispSymbols.RescueVbExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
    }
    /// <summary>
    /// Closure installed by SegmentPatternType. closureid picks one of two bodies, and apply runs
    /// the chosen body only when it receives the empty argument list.
    /// </summary>
    [System.Serializable]
    public class PairPatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Body for id 1. It looks up Params, which the match methods of the segment, tail, list
        /// and item types bind to a SegmentAtom. It cross-appends Params with the empty list and
        /// applies the function bound to VarcompEqualArrow to the result, passing null as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.VarcompEqualArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Body for id 0. It applies whatever is bound to Boolean in env to the empty argument
        /// list, passing null as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.Boolean).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// The value 0 selects InvokeEmpty and 1 selects InvokeWithSegment. Any other value leaves
        /// frames null in apply, so the fallback is skipped and null is returned.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only env reaches the base class. That is why getcopy
        /// can pass null.
        /// </summary>
        public PairPatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Returns the result of the selected body when args is the empty list. Otherwise the
        /// result comes from exp: the empty stream for Callxoperator, exp itself when it is a
        /// SymbolAtom, and an OutOfTheLanguageException for anything else.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool mismatch;
            // Both cases share the same argument test; they differ only in which body they run.
            switch (closureid) {
            case 1:
                // The test compares references, so only the shared Compound.nil instance counts as
                // no arguments.
                mismatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!mismatch) {
                    // PairFrame.nil is the same starting frame that the match methods grow with
                    // addBinding.
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // The closure's own environment is extended with the head of that frame, and
                    // the body runs in the extended environment.
                    result = InvokeWithSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    // Marks the arguments as rejected so that the fallback after the switch
                    // handles the call.
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                mismatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!mismatch) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Same environment extension as in case 1, but the Boolean body runs. For
                    // example, with args equal to Compound.nil the result is whatever Boolean
                    // returns for ().
                    result = InvokeEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // The fallback runs only when frames was set to the empty stream, which happens when
            // args was not the empty list.
            mismatch = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!mismatch) {
                // The Callxoperator symbol as exp gives the empty stream, meaning no result.
                mismatch = !((object)exp == (object)LispSymbols.Callxoperator);
                if (!mismatch) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Any other symbol is returned unchanged. For example, args (a) with exp equal
                    // to the symbol foo returns foo.
                    mismatch = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!mismatch) {
                        result = exp;
                    } else {
                        // A non-symbol exp with rejected arguments, such as a compound, cannot be
                        // handled here and raises an exception carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Produces a closure with the same id bound to a different environment. Nothing else is
        /// carried over.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PairPatternClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Pattern type whose match accepts any expression. Its methods come from PairPatternClosure.
    /// </summary>
    [System.Serializable]
    public class SegmentPatternType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// The constructor binds RescueVbExpression before this method binds the functor, and
        /// defineVariable's return value is passed back to the caller.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentPatternType(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                // Id 0 under ExpressionType runs PairPatternClosure's Boolean body. Id 1 under
                // ResTo runs the body that applies VarcompEqualArrow to Params.
                env.defineMethod(LispSymbols.ExpressionType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PairPatternClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PairPatternClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Match always succeeds. The frame starts from PairFrame.nil and gains a single Params
        /// binding.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // exp is passed twice, once as the expression and once as iseg.
            return MatchSegment(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Only exp and cframe affect the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // For example, (a b c) gives a frame binding Params to a SegmentAtom built from (a b
            // c) and the empty list. The empty stream is never returned, so every expression
            // matches, including the empty list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// This type passes VarcompEqual to the base constructor and still sets type to
        /// RescueVbExpression.
        /// </summary>
        public SegmentPatternType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(LispSymbols.VarcompEqual) {
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            // Rebinds RescueVbExpression to this instance at construction time, as the other
            // pattern types do.
            e.defineVariable(LispSymbols.RescueVbExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
    }
    /// <summary>
    /// Closure installed by TailPatternType. Its id 1 body applies the function bound to
    /// VarcompNotEqualArrow; everything else matches the other closures here.
    /// </summary>
    [System.Serializable]
    public class SegmentPatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Reads Params from the adjoined environment and cross-appends it with the empty list. It
        /// then applies the VarcompNotEqualArrow binding to that result with a null exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSegmentNamed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.VarcompNotEqualArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Applies the Boolean binding to no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSegmentEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.Boolean).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// 0 selects InvokeSegmentEmpty and 1 selects InvokeSegmentNamed; any other value makes
        /// apply return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is kept, through the base class, so globals may be null.
        /// </summary>
        public SegmentPatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// For args equal to Compound.nil, the result is the selected body's result. For other
        /// args, the result depends on exp alone.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool mismatch;
            switch (closureid) {
            case 1:
                // Reference comparison again: a different empty compound instance would fail this
                // test.
                mismatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!mismatch) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Runs the Params-based body in the closure's environment, extended with the
                    // head of PairFrame.nil.
                    result = InvokeSegmentNamed(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    // A rejected call leaves result null until the fallback below assigns it.
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                mismatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!mismatch) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Runs the Boolean body in the same extended environment.
                    result = InvokeSegmentEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // Fallback when the argument test failed.
            mismatch = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!mismatch) {
                // Callxoperator maps to the empty stream.
                mismatch = !((object)exp == (object)LispSymbols.Callxoperator);
                if (!mismatch) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // For a symbol exp, the symbol itself is the result.
                    mismatch = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!mismatch) {
                        result = exp;
                    } else {
                        // Any other exp is outside what this closure accepts.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the id into a closure bound to the given environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SegmentPatternClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Pattern type that accepts every expression and installs SegmentPatternClosure methods.
    /// </summary>
    [System.Serializable]
    public class TailPatternType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Construction binds RescueVbExpression in env, then the functor is bound to the same
        /// instance.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTailPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new TailPatternType(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                // ExpressionType gets SegmentPatternClosure id 0, the Boolean body, and ResTo gets
                // id 1, the VarcompNotEqualArrow body.
                env.defineMethod(LispSymbols.ExpressionType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentPatternClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentPatternClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Starts from PairFrame.nil and delegates to MatchTail.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchTail(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Returns a single-binding frame. The same expression bound to Params here is what the id
        /// 1 closures read back through lookupVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // For example, (x) gives Params = SegmentAtom((x), empty list). The empty list gives
            // Params = SegmentAtom of the empty list and empty list, which is still a match.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// This type's base symbol is VarcompNotEqual.
        /// </summary>
        public TailPatternType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(LispSymbols.VarcompNotEqual) {
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            // Rebinds RescueVbExpression on every construction.
            e.defineVariable(LispSymbols.RescueVbExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
    }
    /// <summary>
    /// Closure installed by ListPatternType. Its id 1 body applies the function bound to
    /// VarcompGreaterEqualArrow.
    /// </summary>
    [System.Serializable]
    public class TailPatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Cross-appends the Params binding with the empty list, then applies
        /// VarcompGreaterEqualArrow to that result with a null exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTailWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.VarcompGreaterEqualArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Applies Boolean to the empty argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTailEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.Boolean).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// 0 runs InvokeTailEmpty and 1 runs InvokeTailWithSegment; any other id makes apply return
        /// null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not used.
        /// </summary>
        public TailPatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// The same three-way result as the other closures: the body's result for no arguments;
        /// otherwise the empty stream, exp itself or an exception, depending on exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool mismatch;
            switch (closureid) {
            case 1:
                // Any argument list other than the shared Compound.nil is rejected.
                mismatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!mismatch) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // The body sees the closure's environment extended with the head of
                    // PairFrame.nil.
                    result = InvokeTailWithSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    // Rejection is recorded in frames rather than result.
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                mismatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!mismatch) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // The Boolean body runs in the same kind of extended environment.
                    result = InvokeTailEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // The fallback is reached only after a rejection.
            mismatch = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!mismatch) {
                mismatch = !((object)exp == (object)LispSymbols.Callxoperator);
                if (!mismatch) {
                    // Callxoperator yields the empty stream.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    mismatch = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!mismatch) {
                        // For a symbol exp, that symbol is returned.
                        result = exp;
                    } else {
                        // Non-symbol values raise an exception carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Keeps the id and rebinds the copy to the given environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new TailPatternClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Pattern type that accepts every expression and installs TailPatternClosure methods.
    /// </summary>
    [System.Serializable]
    public class ListPatternType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// The functor and RescueVbExpression both end up bound to the new instance in env.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineListPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListPatternType(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                // ExpressionType gets the Boolean body and ResTo gets the VarcompGreaterEqualArrow
                // body.
                env.defineMethod(LispSymbols.ExpressionType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new TailPatternClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new TailPatternClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Delegates to MatchList with an empty starting frame, so the result never contains more
        /// than one binding.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchList(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Always returns a frame, never the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Wraps the entire expression as a segment with an empty second list and binds it to
            // Params.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// This type's base symbol is VarcompGreaterEqual.
        /// </summary>
        public ListPatternType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(LispSymbols.VarcompGreaterEqual) {
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            // Rebinds RescueVbExpression to this instance.
            e.defineVariable(LispSymbols.RescueVbExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
    }
    /// <summary>
    /// Closure installed by ItemPatternType. Its id 1 body applies the function bound to
    /// VarcompGreaterArrow.
    /// </summary>
    [System.Serializable]
    public class ListPatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Cross-appends Params with the empty list and applies VarcompGreaterArrow to the result
        /// with a null exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeListWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.VarcompGreaterArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Boolean is applied with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeListEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.Boolean).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// 0 selects InvokeListEmpty and 1 selects InvokeListWithSegment; other values make apply
        /// return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is kept.
        /// </summary>
        public ListPatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Returns the body's result for the empty argument list. Otherwise it returns the empty
        /// stream for Callxoperator, returns exp for any other symbol, and throws for anything
        /// else.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool mismatch;
            switch (closureid) {
            case 1:
                // Uses a reference check against Compound.nil.
                mismatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!mismatch) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Runs VarcompGreaterArrow over the Params segment in the extended
                    // environment.
                    result = InvokeListWithSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    // A failed argument test is handled by the fallback.
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                mismatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!mismatch) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Runs the Boolean body for id 0.
                    result = InvokeListEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // The fallback applies only when the arguments were rejected.
            mismatch = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!mismatch) {
                mismatch = !((object)exp == (object)LispSymbols.Callxoperator);
                if (!mismatch) {
                    // Callxoperator gives the empty stream.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    mismatch = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!mismatch) {
                        // A symbol exp is the result itself.
                        result = exp;
                    } else {
                        // Other kinds of exp throw.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the id into a closure bound to the given environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ListPatternClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Pattern type that accepts every expression and installs ListPatternClosure methods.
    /// </summary>
    [System.Serializable]
    public class ItemPatternType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// The constructor's RescueVbExpression binding happens before the functor binding.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineItemPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ItemPatternType(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                // ExpressionType gets ListPatternClosure id 0, the Boolean body, and ResTo gets id
                // 1, the VarcompGreaterArrow body.
                env.defineMethod(LispSymbols.ExpressionType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListPatternClosure(0, env, globals));
                env.defineMethod(LispSymbols.ResTo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ListPatternClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Starts from PairFrame.nil and delegates to MatchItem.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchItem(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// iseg does not affect the result; the frame comes from exp alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // For example, (p q) gives Params = SegmentAtom((p q), empty list), and every input
            // matches.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// This type's base symbol is VarcompGreater, and type is RescueVbExpression as in the four
        /// other pattern types.
        /// </summary>
        public ItemPatternType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(LispSymbols.VarcompGreater) {
            env = e;
            globals = g;
            type = LispSymbols.RescueVbExpression;
            // This construction rebinds RescueVbExpression in env to this instance.
            e.defineVariable(LispSymbols.RescueVbExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
    }
}
