/*
 * Three closure objects, each applied to an argument list, check the arguments' shape with
 * hand-written matchers that bind parts into a Frame. Each then layers that frame over the
 * closure's captured environment and calls functions looked up by name there. Matchers return the
 * matched Frame as a Flowable, or KStream.theEmptyStream on failure, so callers compare against
 * that sentinel. Deferred and branching steps go through GenericPromise, GenericInternalFunction
 * and ifinternalfunction objects, which call back into call and ifmethod with integer labels fixed
 * where they are created, so every label used must have a case in the same class.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class NortaNia_ObjectContext_Count : ClosureAtom
    {
        public NortaNia_ObjectContext_Count(Environment env) : base(env) { }
        /// <summary>
        /// Requires exactly one argument. With none, or with two or more, MatchArguments returns
        /// the empty stream and a plain Exception is thrown. The single binding of xxxx.z189 is
        /// layered over the captured environment, not over any caller environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            Flowable prematched;
            prematched = this.MatchArguments(args, env, globals);
            if (prematched == KStream.theEmptyStream)
                throw new Exception("Map out the language");
            env = this.env.adjoin((Frame)prematched.getHead());
            return this.Body(env, globals);
        }

        public Flowable Body(Environment env, Globals globals)
        {
            // The condition is flat-mapped into whichever of ifmethod labels 4 and 3
            // ifinternalfunction selects, and forced at once. Its value is discarded, so the step
            // matters only for what those labels do when evaluated.
            this.CheckCondition(env, globals).flatmap(new ifinternalfunction(4, 3, this, env, globals)).forceAllSolutions();
            // The one-element argument list is built on first use and cached in xxxxx.m126, so
            // later calls reuse the same Compound. The call is curried: xxxx.m124 is applied to
            // that list, and whatever it returns is applied to a list holding the argument bound
            // in apply.
            return env.lookupVariable(xxxx.m124).apply(xxxxx.m126 ?? (xxxxx.m126 = new Compound(xxxxx.z1125, Compound.nil)), null, globals).apply(env.lookupVariable(xxxx.z189).crossCons(Compound.nil), null, globals);
        }

        public Flowable CheckCondition(Environment env, Globals globals)
        {
            // Only the first value of xxxx.z195 is examined. The bindings a successful match
            // produces are not adjoined to env; only TRUE or FALSE comes out.
            Sexp prematched = env.lookupVariable(xxxx.z195).getHead();
            Flowable solution = null;
            Frame frame = PairFrame.nil;
            {
                if ((solution = this.MatchAlternatives(prematched, frame, env, globals)) != KStream.theEmptyStream)
                {
                    return Globals.TRUE;
                }
                else
                {
                    solution = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }

        public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame nil = cframe;
            Flowable solution = null;
            // Solutions of the first pattern are interleaved with those of the second. The second
            // is wrapped in a GenericPromise with label 0, which call dispatches to
            // MatchSecondAlternative with the same expression, frame, environment and globals.
            // Since CheckCondition only tests for the empty stream, a match on either functor
            // gives TRUE.
            return (solution = this.MatchFirstPattern(exp, cframe, env, globals)).interleave(new GenericPromise(this, 0, new object[] { exp, nil, env, globals }));
        }

        public Flowable MatchSecondAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSecondPattern(exp, cframe, env, globals);
        }

        public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result is cast to Compound and its cdr is taken as the argument list, so
            // only terms headed by xxxx.m102 get past this point.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m102)) != null)
                return this.BindSecondPattern(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindSecondPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments: the first binds xxxx.m96 and the second binds xxxx.z189. For
            // example, arguments (a b) yield the frame {m96: a, z189: b}, while one or three
            // arguments yield the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m96, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z189, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z199)) != null)
                return this.BindFirstPattern(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindFirstPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same binding shape as BindSecondPattern; the two alternatives differ only in the
            // functor checked before it.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m96, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z189, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Accepts only a one-element list. Nil, or a list whose cdr is not nil, fails.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Sexp prematched = exp.car;
            {
                frame = frame.addBinding(new Binding(xxxx.z189, prematched));
            }
            
            return frame;
        }

        /// <summary>
        /// Only label 0 is handled; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            
            switch (label)
            {
                case 0:
                    result = this.MatchSecondAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Label 3 yields TRUE. Label 4 calls the function MUtils.the_sexecuting returns for
        /// xxxx.z191 and the value of xxxx.m92, with no arguments. Other labels return null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case 3:
                    result = Globals.TRUE;
                    break;
                case 4:
                    result = MUtils.the_sexecuting(xxxx.z191, env.lookupVariable(xxxx.m92)).apply(Compound.nil, null, globals);
                    break;
            }
            return result;
        }
    }

    [Serializable]
    public class NortaNia_ObjectContext_CreateInstance : ClosureAtom
    {
        public NortaNia_ObjectContext_CreateInstance(Environment env) : base(env) { }
        /// <summary>
        /// MUtils.mmpat produces the environment in which Body finds the argument list under
        /// xxxx.m130.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(xxxx.m130, args, this.env);
            return this.Body(env, globals);
        }

        public Flowable Body(Environment env, Globals globals)
        {
            Sexp prematched = env.lookupVariable(xxxx.m130).getHead();
            Flowable solution = null;
            Frame frame = PairFrame.nil;
            {
                // Expects a term with functor xxxx.m140 whose second argument is an xxxx.m136
                // term. When the shape does not match, the closure returns Compound.nil instead of
                // throwing.
                if ((solution = this.MatchOuterPattern(prematched, frame, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)solution.getHead());
                    // xxxx.z1151 applied to the inner argument gives a first test. Label 1 falls
                    // back to xxxx.m156 when that test is FALSE, which makes an or of the two. The
                    // resulting value is then routed by ifinternalfunction to ifmethod label 8
                    // (BuildResult) or label 7.
                    return env.lookupVariable(xxxx.z1151).apply(env.lookupVariable(xxxx.z1133).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] { env, globals })).flatmap(new ifinternalfunction(8, 7, this, env, globals));
                }
                else
                {
                    solution = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }

        public Flowable ContinueAfterFirstCheck(Sexp arg, Environment env, Globals globals)
        {
            // A symbolic value cannot be reduced to a constant, so no branch can be chosen, and
            // the code raises an error.
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // Only the exact Globals.FALSE object counts as false. Any other constant passes
            // through unchanged as the result of the or.
            if (arg == Globals.FALSE)
            {
                return env.lookupVariable(xxxx.m156).apply(env.lookupVariable(xxxx.z1133).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { env, globals }));
            }
            else
            {
                return arg;
            }
        }

        public Flowable ContinueAfterSecondCheck(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // After the fallback test the value is passed on as it is, so a second FALSE stays
            // FALSE.
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Defines xxxx.z1149 in env, the per-call environment adjoined in Body. Its value is
        /// xxxx.z1151 applied to the inner argument and branched through ifmethod labels 6 and 5,
        /// and it is forced so the binding is fully evaluated before use. The result is xxxx.m152
        /// applied to two values: xxxx.m84 of the new binding, and xxxx.z1153 called with no
        /// arguments.
        /// </summary>
        public Flowable BuildResult(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(xxxx.z1149, env.lookupVariable(xxxx.z1151).apply(env.lookupVariable(xxxx.z1133).crossCons(Compound.nil), null, globals).flatmap(new ifinternalfunction(6, 5, this, env, globals)))).forceAllSolutions();
            return env.lookupVariable(xxxx.m152).apply(env.lookupVariable(xxxx.m84).apply(env.lookupVariable(xxxx.z1149).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z1153).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable MatchOuterPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m140)) != null)
                return this.BindOuterPattern(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindOuterPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument, of any shape, binds xxxx.z1137, and exactly one more must follow
            // for the inner matcher. For example, (m140 x (m136 y)) binds z1137 to x and z1133 to
            // y, while (m140 x) or (m140 x y z) fails.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z1137, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.MatchInnerPattern(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchInnerPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m136)) != null)
                return this.BindInnerPattern(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindInnerPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is accepted, and it is bound to xxxx.z1133.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                Sexp prematched = exp.car;
                {
                    cframe = cframe.addBinding(new Binding(xxxx.z1133, prematched));
                }
                
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 1 is the first-check continuation and label 0 the second. These match the
        /// GenericInternalFunction labels created in Body and in ContinueAfterFirstCheck.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    result = this.ContinueAfterFirstCheck(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 0:
                    result = this.ContinueAfterSecondCheck(arg, (Environment)state[0], (Globals)state[1]);
                    break;
            }
            return result;
        }
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case 7:
                    // Nested call: xxxx.z1141 receives a two-element list. It holds xxxx.m142 of
                    // the cached list (xxxxx.z1143), and a second z1141 call over m142 of the
                    // cached list (xxxxx.z1145) and xxxx.z1147 of the inner argument. Each cached
                    // list is built once and shared across calls.
                    result = env.lookupVariable(xxxx.z1141).apply(env.lookupVariable(xxxx.m142).apply(xxxxx.m144 ?? (xxxxx.m144 = new Compound(xxxxx.z1143, Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1141).apply(env.lookupVariable(xxxx.m142).apply(xxxxx.m146 ?? (xxxxx.m146 = new Compound(xxxxx.z1145, Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z1147).apply(env.lookupVariable(xxxx.z1133).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                    break;
                case 8:
                    result = this.BuildResult(env, globals);
                    break;
                // Labels 5 and 6 are the two branches used by BuildResult: xxxx.m150 applied to
                // the inner argument, or the inner argument itself.
                case 5:
                    result = env.lookupVariable(xxxx.m150).apply(env.lookupVariable(xxxx.z1133).crossCons(Compound.nil), null, globals);
                    break;
                case 6:
                    result = env.lookupVariable(xxxx.z1133);
                    break;
            }
            return result;
        }
    }

    [Serializable]
    public class NortaNia_ObjectContext_DisableCommit : ClosureAtom
    {
        public NortaNia_ObjectContext_DisableCommit(Environment env) : base(env) { }
        /// <summary>
        /// Requires exactly one argument, which is checked but never bound. The adjoined frame is
        /// empty, so the body sees only the captured environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            Flowable prematched = this.MatchArguments(args, env, globals);
            if (prematched == KStream.theEmptyStream)
                throw new Exception("Map out the language");
            env = this.env.adjoin((Frame)prematched.getHead());
            // The result is xxxx.z1141 applied to a one-element list holding xxxx.m142 of the
            // cached list (xxxxx.m160). The argument's value plays no part in it.
            return env.lookupVariable(xxxx.z1141).apply(env.lookupVariable(xxxx.m142).apply(xxxxx.z1161 ?? (xxxxx.z1161 = new Compound(xxxxx.m160, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            
            return frame;
        }
    }
}
