/*
 * Defines four closure objects for the Kablok evaluator. Each one takes an argument list and
 * checks its shape, then binds the parts into a new frame over the environment captured at
 * construction. It then builds a result by applying functions looked up from that environment.
 * Shape checks return theEmptyStream on a mismatch: three closures turn that into an exception,
 * while the Key closure returns Compound.nil from its pattern path and throws only if its later
 * single-argument binding fails. Constant argument lists are built on first use, stored in fields
 * of xxxxx and reused by every later call. The Key closure runs three calls only for their effects
 * before building its result, and it can fan out over several alternatives through flatmap, which
 * calls back into call with label 0.
 */
namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// Closure whose argument must match the pattern under xxxx.z14265 and hold a functor
    /// expression with exactly two arguments. The first argument, bound as xxxx.z14247, feeds both
    /// the key computation and the returned expression.
    /// </summary>
    [System.Serializable()]
    public class ASPTypeLibrary_IVariantSessionState_Key : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The environment given here is stored by the base class and read as env in apply, which
        /// matches incoming arguments against it.
        /// </summary>
        public ASPTypeLibrary_IVariantSessionState_Key(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchedEnv = null;
            // mmpat matches the whole args list against the pattern variable xxxx.z14265 and
            // returns an environment holding that binding, which MatchKeyPattern reads back.
            matchedEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z14265, args, env);
            return MatchKeyPattern(matchedEnv, globals);
        }
        /// <summary>
        /// Runs the functor check on the matched value and, on success, continues into EvaluateKey
        /// with the two functor arguments bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value of the bound stream, so only the first alternative of
            // the matched argument is examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expElement0 = env.lookupVariable(xxxx.z14265).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret5 = null;;
            // Bindings start from the empty PairFrame.nil; MatchFunctor returns the filled frame,
            // or theEmptyStream when the shape does not fit.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test is a reference comparison with the shared theEmptyStream instance, which
            // every matcher in this file returns on failure.
            if ((ret5 = MatchFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)expElement0, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c21 = ret5.getHead();
                // The frame holding xxxx.z14247 and xxxx.z14407 is adjoined to env so that
                // EvaluateKey and BuildKeyExpression can look both names up.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)c21);
                return EvaluateKey(env, globals);
            }
            else {
                // A value that is not the expected two-argument functor yields Compound.nil here
                // instead of an exception.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateKey(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // m4472 is applied to the one-element list holding the value of xxxx.z14247. The
            // crossCons onto nil turns each value it produces into a one-element argument list,
            // which is the shape BindSingleArgument and call expect.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expList = env.lookupVariable(xxxx.m4472).apply(env.lookupVariable(xxxx.z14247).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret22 = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)expList.getHead(), env, globals);
            // Only the head alternative is checked; if it is not a one-element list, the key
            // cannot be mapped and OutOfTheLanguageException is thrown with the constant
            // xxxxx.z14473.
            bool cnd2 = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == ret22);
            if (cnd2) {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z14473);
            }
            // With exactly one alternative, the frame already bound in ret22 is reused directly.
            // With several, flatmap runs EvaluateBody once per alternative and joins the resulting
            // streams.
            cnd2 = expList.isSingletonStream();
            if (cnd2) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret22.getHead());
                return EvaluateBody(env, globals);
            }
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c23 = expList;
                // The function object carries label 0 plus the current env and globals. flatmap
                // calls back into call below, which reads state[0] as the environment and state[1]
                // as the globals, so the two must stay in this order.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction c25 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {env, globals});
                return c23.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)c25);
            }
        }
        /// <summary>
        /// Shared end point of both EvaluateKey paths, so a change to what the body produces
        /// belongs in BuildKeyExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret30 = null;;
            ret30 = BuildKeyExpression(env, globals);
            return ret30;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildKeyExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The value of xxxx.z14461 is passed through m4464, then z14463, then m4462. The
            // result is discarded, and forceAllSolutions makes these lazily built streams run now,
            // so only their effects count. All three such calls happen before the returned
            // expression is built.
            env.lookupVariable(xxxx.m4462).apply(env.lookupVariable(xxxx.z14463).apply(env.lookupVariable(xxxx.m4464).apply(env.lookupVariable(xxxx.z14461).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Second effect-only call: z14465 receives a two-element list of the value of
            // xxxx.m4466 and the constant xxxxx.m4414.
            env.lookupVariable(xxxx.z14465).apply(env.lookupVariable(xxxx.m4466).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m4414).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c27 = env.lookupVariable(xxxx.m4462);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c28;
            // The one-element list holding xxxxx.z12705 is built on first use and stored in
            // xxxxx.z14467. Every later call and every other instance reuses that same Compound,
            // so changing it would change all of them.
            if ((xxxxx.z14467 != null)) {
                c28 = xxxxx.z14467;
            }
            else {
                c28 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z12705, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                xxxxx.z14467 = c28;
            }
            // Third effect-only call: m4462 again, this time on that constant list.
            c27.apply(c28, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c32 = env.lookupVariable(xxxx.z14311);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c35 = env.lookupVariable(xxxx.m4312);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c38 = env.lookupVariable(xxxx.m4312);
            // c40 is z14301 applied to the value of xxxx.z14247, the first functor argument bound
            // in MatchKeyPattern.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c40 = env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c42 = env.lookupVariable(xxxx.z14313);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c43;
            // Same lazy caching for the list holding xxxxx.z14517, kept in xxxxx.m4518.
            if ((xxxxx.m4518 != null)) {
                c43 = xxxxx.m4518;
            }
            else {
                c43 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z14517, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                xxxxx.m4518 = c43;
            }
            // Inner combination: m4312 applied to c40 and to z14313's result on the z14517 list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c45 = c38.apply(c40.crossCons(c42.apply(c43, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c47 = env.lookupVariable(xxxx.z14313);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c48;
            // Same lazy caching for the list holding xxxxx.z14519, kept in xxxxx.m4520.
            if ((xxxxx.m4520 != null)) {
                c48 = xxxxx.m4520;
            }
            else {
                c48 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z14519, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                xxxxx.m4520 = c48;
            }
            // c50 is a two-element list: m4312 applied to c45 and z14313 on the z14519 list,
            // followed by z14301 applied to the value of xxxx.z14521. Written with A for c40, its
            // first element is m4312(m4312(A, z14313(z14517)), z14313(z14519)).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c50 = c35.apply(c45.crossCons(c47.apply(c48, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14521).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            // The result is z14311 applied to c50. It is returned as a stream without
            // forceAllSolutions, unlike the three effect-only calls above.
            return c32.apply(c50, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Accepts only a list of exactly one element. For (v), the frame binds xxxx.z14461 to v;
        /// nil and (v w) both give theEmptyStream. env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool cnd10 = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!cnd10) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z14461, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null result means exp failed the check against xxxx.z14279. Otherwise the result
            // is treated as a Compound whose cdr holds the arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z14279)) != null) {
                return BindFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly two arguments are needed. (a b) binds xxxx.z14247 to a and xxxx.z14407 to b,
            // in that order; (a) or (a b c) gives theEmptyStream, so MatchKeyPattern returns
            // Compound.nil.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z14247, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z14407, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Callback used by flatmap in EvaluateKey. With label 0, arg is one alternative: it is
        /// bound with BindSingleArgument, the frame is adjoined to state[0], and EvaluateBody runs.
        /// Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret5 = null;;
            int c37 = label;
            if ((c37 == 0)) {
                ret5 = EvaluateBody(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]).getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            }
            return ret5;
        }
    }
}
namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// Closure taking exactly one argument, bound as xxxx.m4370. It builds a function value from
    /// constants and then applies that value to the argument.
    /// </summary>
    [System.Serializable()]
    public class ASPTypeLibrary_IVariantSessionState_Remove : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The environment stored here becomes the parent of the frame adjoined in apply.
        /// </summary>
        public ASPTypeLibrary_IVariantSessionState_Remove(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
            // localEnv is still null at this point, and BindArguments does not read its env
            // parameter.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret3 = BindArguments(args, localEnv, globals);
            // Zero arguments, or two or more, give theEmptyStream and are reported as a plain
            // System.Exception, not the OutOfTheLanguageException used by the Key closure.
            if ((ret3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            // The new frame sits on the environment captured by the constructor, not on any
            // environment of the caller.
            localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret3.getHead());
            // Read inside out: z14405 is called with no arguments, z14243 is applied to that
            // result, and the constant xxxxx.z14419 is consed in front. z14243 is applied to that
            // two-element list, and the result passes through crossAppend with nil to form
            // z14477's arguments. The value z14477 returns is then applied to the list holding the
            // bound xxxx.m4370.
            return localEnv.lookupVariable(xxxx.z14477).apply(localEnv.lookupVariable(xxxx.z14243).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z14419).crossCons(localEnv.lookupVariable(xxxx.z14243).apply(localEnv.lookupVariable(xxxx.z14405).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(localEnv.lookupVariable(xxxx.m4370).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Same shape rule as BindSingleArgument in the Key closure, but binding xxxx.m4370: (v)
        /// gives a frame with m4370 bound to v, while nil or (v w) gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool cnd11 = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!cnd11) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4370, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// Same argument handling as the Remove closure. Only the function value differs: here it comes
    /// from z14243 on a cached constant list, with no z14405 call.
    /// </summary>
    [System.Serializable()]
    public class ASPTypeLibrary_IVariantSessionState_RemoveAll : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public ASPTypeLibrary_IVariantSessionState_RemoveAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret3 = BindArguments(args, localEnv, globals);
            // A wrong argument count is reported the same way as in the Remove closure.
            if ((ret3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret3.getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c52 = localEnv.lookupVariable(xxxx.z14477);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c54 = localEnv.lookupVariable(xxxx.z14243);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c55;
            // The one-element list holding xxxxx.m4424 is built on the first call and kept in
            // xxxxx.z14425 for all later calls and instances.
            if ((xxxxx.z14425 != null)) {
                c55 = xxxxx.z14425;
            }
            else {
                c55 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m4424, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                xxxxx.z14425 = c55;
            }
            // z14477 receives z14243's result appended to nil. Its own result is then applied to
            // the list holding the bound argument, and the caller gets whatever that second
            // application yields.
            return c52.apply(c54.apply(c55, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(localEnv.lookupVariable(xxxx.m4370).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// (v) binds xxxx.m4370 to v; nil or any longer list gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool cnd11 = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!cnd11) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m4370, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// Closure taking exactly one argument, bound as xxxx.z14247. It returns m4248 applied to five
    /// values, each made by the function under xxxx.z14249 from a constant pair or from a constant
    /// paired with a computed value.
    /// </summary>
    [System.Serializable()]
    public class ASPTypeLibrary_IWriteCookie : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public ASPTypeLibrary_IWriteCookie(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnv = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret3 = BindArguments(args, localEnv, globals);
            // A wrong argument count throws here, before any of the argument values are built.
            if ((ret3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            localEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret3.getHead());
            // c57 is looked up first but applied last, after all five arguments exist.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c57 = localEnv.lookupVariable(xxxx.m4248);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c59 = localEnv.lookupVariable(xxxx.z14249);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c60;
            // The two-element constant list (m4250, z14251) is cached in xxxxx.m4252 on first use.
            if ((xxxxx.m4252 != null)) {
                c60 = xxxxx.m4252;
            }
            else {
                c60 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m4250, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z14251, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                xxxxx.m4252 = c60;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c62 = c59.apply(c60, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c64 = localEnv.lookupVariable(xxxx.z14249);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c65;
            if ((xxxxx.m4532 != null)) {
                c65 = xxxxx.m4532;
            }
            else {
                // (m178, z14531) is cached in xxxxx.m4532. z14531 also appears in the list cached
                // in xxxxx.z14533, but the two lists are separate Compound objects.
                c65 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m178, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z14531, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                xxxxx.m4532 = c65;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c67 = c64.apply(c65, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c69 = localEnv.lookupVariable(xxxx.z14249);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom c71 = xxxxx.z14255;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c82 = localEnv.lookupVariable(xxxx.m4256);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c83;
            if ((xxxxx.m4258 != null)) {
                c83 = xxxxx.m4258;
            }
            else {
                c83 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z14257, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                xxxxx.m4258 = c83;
            }
            // The third argument pairs the string atom xxxxx.z14255 with m4256 applied to the
            // cached list (z14257).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c84 = c69.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)c71).crossCons(c82.apply(c83, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c86 = localEnv.lookupVariable(xxxx.z14249);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom c88 = xxxxx.z1181;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c89 = localEnv.lookupVariable(xxxx.m4378);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c90;
            if ((xxxxx.z14533 != null)) {
                c90 = xxxxx.z14533;
            }
            else {
                c90 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z14531, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                xxxxx.z14533 = c90;
            }
            // The fourth argument pairs the string atom xxxxx.z1181 with m4378 applied to the
            // cached list (z14531).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c91 = c86.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)c88).crossCons(c89.apply(c90, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c93 = localEnv.lookupVariable(xxxx.z14249);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c94;
            if ((xxxxx.z14261 != null)) {
                c94 = xxxxx.z14261;
            }
            else {
                // (m4260, z11067) is cached in xxxxx.z14261.
                c94 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m4260, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z11067, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                xxxxx.z14261 = c94;
            }
            // The crossCons chain keeps argument order: c62, c67, c84, c91, then z14249 on the
            // last list. m4248 therefore sees five arguments in that order, and reordering the
            // chain would reorder them.
            return c57.apply(c62.crossCons(c67.crossCons(c84.crossCons(c91.crossCons(c93.apply(c94, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// (v) binds xxxx.z14247 to v; nil or any longer list gives theEmptyStream, which apply
        /// turns into an exception.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool cnd11 = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!cnd11) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z14247, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
