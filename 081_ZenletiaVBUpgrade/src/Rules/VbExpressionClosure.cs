namespace Zenletia.VBUpgrade.Rules {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    /// <summary>
    /// Method closure for VbExpression objects, where closureid picks one of four bodies in apply.
    /// VbExpressionConstructor.execbody assigns 0 to GetStr, 1 to SetType, 2 to GetType and 3 to
    /// ToRes. Each body reads variables such as X, NewType or Type from the object's environment.
    /// </summary>
    [Serializable()]
    public class VbExpressionClosure: ClosureAtom {
        
        /// <summary>
        /// Dispatch key for apply. getcopy carries it over, so a copied closure keeps the same
        /// behaviour in its new environment.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only the id and the environment are kept.
        /// </summary>
        public VbExpressionClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Matches args against the selected body's parameter pattern, runs the body in env
        /// extended with the matched bindings, and returns the body's result. When nothing matches,
        /// exp decides the outcome: the Callxoperator symbol yields the empty stream, any other
        /// symbol is returned unchanged, and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(
                        Compound args, 
                        Flowable exp, 
                        Globals globals) {
            Flowable retExp = null;
            Flowable matchingValue = null;
            bool __unused_need_AssertStmt_identification;
            // Ids 0, 2 and 3 take no arguments, so only a nil args list matches them. Id 1 needs
            // exactly one argument.
            switch (closureid) {
                case 3:{
                        // Any argument makes this call fail to match, which leaves the empty
                        // stream as the marker checked after the switch.
                        __unused_need_AssertStmt_identification = (object)args != (object)Compound.nil;
                        if (!__unused_need_AssertStmt_identification) {
                            matchingValue = PairFrame.nil;
                            retExp = ToResBody(env.adjoin(((Frame)matchingValue.getHead())), globals);
                        }
                        else {
                            matchingValue = KStream.theEmptyStream;
                        }
                        break;
                    }
                case 2:{
                        __unused_need_AssertStmt_identification = (object)args != (object)Compound.nil;
                        if (!__unused_need_AssertStmt_identification) {
                            matchingValue = PairFrame.nil;
                            retExp = GetTypeBody(env.adjoin(((Frame)matchingValue.getHead())), globals);
                        }
                        else {
                            matchingValue = KStream.theEmptyStream;
                        }
                        break;
                    }
                case 1:{
                        // Yields a frame binding NewType, or the empty stream when the argument
                        // count is not one.
                        matchingValue = MatchSetTypeArgs(args, env, globals);
                        __unused_need_AssertStmt_identification = (object)matchingValue == (object)KStream.theEmptyStream;
                        if (!__unused_need_AssertStmt_identification) {
                            retExp = SetTypeBody(env.adjoin(((Frame)matchingValue.getHead())), globals);
                        }
                        break;
                    }
                case 0:{
                        __unused_need_AssertStmt_identification = (object)args != (object)Compound.nil;
                        if (!__unused_need_AssertStmt_identification) {
                            matchingValue = PairFrame.nil;
                            retExp = GetStrBody(env.adjoin(((Frame)matchingValue.getHead())), globals);
                        }
                        else {
                            matchingValue = KStream.theEmptyStream;
                        }
                        break;
                    }
            }
            // The flag is true unless matchingValue is the empty stream, so the block below runs
            // only when no case matched.
            __unused_need_AssertStmt_identification = (object)matchingValue != (object)KStream.theEmptyStream;
            if (!__unused_need_AssertStmt_identification) {
                __unused_need_AssertStmt_identification = (object)exp != (object)CommonSymbols.Callxoperator;
                if (!__unused_need_AssertStmt_identification) {
                    retExp = KStream.theEmptyStream;
                }
                else {
                    __unused_need_AssertStmt_identification = !(exp is SymbolAtom);
                    if (!__unused_need_AssertStmt_identification) {
                        retExp = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retExp;
        }
        
        /// <summary>
        /// Builds a fresh closure with the same id bound to env, so the same method can serve
        /// another object's environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new VbExpressionClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Passes X as the single argument to the ArrowRes function, then passes that result as the
        /// single argument to Paren, giving Paren(ArrowRes(X)).
        /// </summary>
        public Flowable ToResBody(Environment env, Globals globals) {
            return env.lookupVariable(CommonSymbols.Paren).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Sends the GetType message to the value of SymbolTable with X as its only argument and
        /// returns the reply.
        /// </summary>
        public Flowable GetTypeBody(Environment env, Globals globals) {
            return MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.X).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Accepts exactly one argument. For args (T) it returns a frame binding NewType to T. For
        /// () or (T U) it returns the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable MatchSetTypeArgs(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(CommonSymbols.NewType, exp.car));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Writes the matched NewType into the object's Type variable, replacing the value that
        /// execbody set.
        /// </summary>
        public Flowable SetTypeBody(Environment env, Globals globals) {
            return env.setVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.NewType));
        }
        
        /// <summary>
        /// Sends GetExpr to the value of FormatExpression with X as its only argument.
        /// </summary>
        public Flowable GetStrBody(Environment env, Globals globals) {
            return MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.X).crossCons(Compound.nil), null, globals);
        }
    }
    /// <summary>
    /// Type constructor for VbExpression objects. match binds the constructor's arguments, and
    /// execbody installs the four methods and the starting Type in the new object's environment.
    /// </summary>
    [Serializable()]
    public class VbExpressionConstructor: TypeConstructor {
        
        public override void execbody(Environment env, Globals globals) {
            // The methods are defined only when env reports it is not yet initialized. Type below
            // is still set on every run.
            if (!env.IsInitialized()) {
                env.defineMethod(CommonSymbols.GetStr, new VbExpressionClosure(0, env, globals));
                env.defineMethod(CommonSymbols.SetType, new VbExpressionClosure(1, env, globals));
                env.defineMethod(CommonSymbols.GetType, new VbExpressionClosure(2, env, globals));
                env.defineMethod(CommonSymbols.ToRes, new VbExpressionClosure(3, env, globals));
            }
            env.defineVariable(CommonSymbols.Type, AtomConstants.m68434);
        }
        
        /// <summary>
        /// Needs at least one argument. For args (e a b), the frame binds X to e and Flag to a
        /// segment holding (a b). For an empty list it returns the empty stream, so construction
        /// does not match.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil) {
                frame = frame.addBinding(new Binding(CommonSymbols.X, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return MatchRest(exp, exp, frame, env, globals);
        }
        
        /// <summary>
        /// Always succeeds, because whatever remains, nil included, is bound to Flag as a segment.
        /// </summary>
        public Flowable MatchRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(CommonSymbols.Flag, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Binds the new constructor under functor. The constructor also binds itself under
        /// VbExpression, so both names refer to the same object.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new VbExpressionConstructor(env, globals));
        }
        
        /// <summary>
        /// Registers under the AmpParen symbol through the base constructor and tags the objects it
        /// builds with the VbExpression type.
        /// </summary>
        public VbExpressionConstructor(Environment e, Globals g): 
                base(CommonSymbols.AmpParen) {
            env = e;
            globals = g;
            type = CommonSymbols.VbExpression;
            e.defineVariable(CommonSymbols.VbExpression, this);
        }
    }
}
