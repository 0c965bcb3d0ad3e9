/*
 * Two interpreter closures map VB upgrade forms by pattern-matching their argument lists, binding
 * the matched parts into a child Environment and then applying functions looked up from that
 * environment. The Count closure requires exactly one argument and feeds it to a chain of
 * looked-up functions. The Key closure matches a compound with a specific functor and two
 * operands, then applies a looked-up function to the first operand. Each resulting key solution is
 * checked to be a one-element list and then run through z14865. That step evaluates three
 * registration calls eagerly before it builds the result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class ASPTypeLibrary_IResponseDictionary_Count : ClosureAtom
    {
        public ASPTypeLibrary_IResponseDictionary_Count(Environment env) : base(env) { }
    
        /// <summary>
        /// Throws if the arguments do not form a one-element list; otherwise the single argument is
        /// bound under xxxx.m4370 and passed to a function built by nesting the z14243 and z14371
        /// lookups.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // matchEnv is still null here; z14855 never reads its environment parameter.
            Flowable bindings = z14855(args, matchEnv, globals);
            // A failed match raises a plain Exception, not the OutOfTheLanguageException that Key
            // uses.
            if (bindings == KStream.theEmptyStream) {
                throw new Exception("Map out the language");
            }
            matchEnv = env.adjoin((Frame) bindings.getHead());
            // The constant argument Compound is created on first use and stored in xxxxx.m4384, so
            // later calls reuse the same instance.
            return matchEnv.lookupVariable(xxxx.z14371).apply(matchEnv.lookupVariable(xxxx.z14243).apply(xxxxx.m4384 != null ? xxxxx.m4384 : (xxxxx.m4384 = (new Compound((Sexp) xxxxx.z14383, (Compound) Compound.nil))), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply(matchEnv.lookupVariable(xxxx.m4370).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
        }
    
        /// <summary>
        /// Matches only a one-element list: (a) binds xxxx.m4370 to a, while nil or (a b) yield the
        /// empty stream.
        /// </summary>
        public Flowable z14855(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                cframe = cframe.addBinding(new Binding(xxxx.m4370, (Flowable) exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }
    
    }

    [Serializable]
    public class ASPTypeLibrary_IResponseDictionary_Key : ClosureAtom
    {
        public ASPTypeLibrary_IResponseDictionary_Key(Environment env) : base(env) { }
    
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env2 = null;
            // Binds the whole argument list under xxxx.z14265 so z14861 can read it back through
            // the environment.
            env2 = MUtils.mmpat(xxxx.z14265, args, env);
            return z14861(env2, globals);
        }
    
        public Flowable z14861(Environment env, Globals globals)
        {
            Sexp arg = env.lookupVariable(xxxx.z14265).getHead();
            Flowable match;
            // A match adds the two operand bindings from m4862 to the environment before the rest
            // of the mapping runs.
            if ((match = z14863(arg, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) match.getHead());
                return m4866(env, globals);
            }
            else
            {
                // A form that fails the functor or arity check gives nil instead of an exception.
                return Compound.nil;
            }
        }
    
        public Flowable m4866(Environment env, Globals globals)
        {
            // Each solution from the xxxx.m4472 call is consed onto nil, so every element of keys
            // is a one-element list.
            Flowable keys = env.lookupVariable(xxxx.m4472).apply(env.lookupVariable(xxxx.z14247).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil);
            Flowable bound = this.m4864((Compound) keys.getHead(), env, globals);
            if (KStream.theEmptyStream == bound)
            {
                // Only the first key is checked here; a malformed first key stops the mapping.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable) xxxxx.z14473);
            }
            // With a single solution the already computed binding is reused; otherwise every
            // element is re-matched in call.
            if (keys.isSingletonStream())
            {
                return z14865(env.adjoin((Frame) bound.getHead()), globals);
            }
            // Label 0 tells call which continuation to run for each element of keys.
            return keys.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{env, globals}));
        }
    
        public Flowable z14865(Environment env, Globals globals)
        {
            Flowable x = null;
            // forceAllSolutions makes this call and the next two fully evaluate, in order, before
            // the result is built.
            Flowable registered = env.lookupVariable(xxxx.m4462).apply(env.lookupVariable(xxxx.z14463).apply(env.lookupVariable(xxxx.m4464).apply(env.lookupVariable(xxxx.z14461).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
            registered.forceAllSolutions();
            Flowable declared = env.lookupVariable(xxxx.z14465).apply(env.lookupVariable(xxxx.m4466).crossCons(((Sexp) xxxxx.m4414).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            declared.forceAllSolutions();
            Flowable register = env.lookupVariable(xxxx.m4462);
            // Same lazy caching as in Count: the constant list is built once and kept in
            // xxxxx.z14467.
            Compound registerArgs = xxxxx.z14467 != null ? xxxxx.z14467 : (xxxxx.z14467 = (new Compound((Sexp) xxxxx.z12705, (Compound) Compound.nil)));
            Flowable registerResult = register.apply(registerArgs, (Flowable) null, globals);
            registerResult.forceAllSolutions();
            Flowable build = env.lookupVariable(xxxx.m4312);
            Flowable key = env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
            Flowable wrap = env.lookupVariable(xxxx.z14313);
            Compound wrapArgs = xxxxx.z14471 != null ? xxxxx.z14471 : (xxxxx.z14471 = (new Compound((Sexp) xxxxx.m4470, (Compound) Compound.nil)));
            // The result is xxxx.m4312 applied to two arguments: z14301 of the first operand and
            // the wrapped constant from z14313.
            x = build.apply(key.crossCons(wrap.apply(wrapArgs, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            return x;
        }
    
        /// <summary>
        /// Same one-element rule as z14855, but the element is bound under xxxx.z14461.
        /// </summary>
        public Flowable m4864(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                cframe = cframe.addBinding(new Binding(xxxx.z14461, (Flowable) exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }
    
        public Flowable z14863(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The helper returns the expression when its functor is xxxx.z14279 and null
            // otherwise; the operands after the functor go to m4862.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) xxxx.z14279)) != null) { return m4862(((Compound) exp).cdr, cframe, env, globals);

            }
            else { return KStream.theEmptyStream; }
        }
    
        public Flowable m4862(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only exactly two operands match: for operands (a b), xxxx.z14247 is bound to a and
            // xxxx.z14407 to b.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z14247, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z14407, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Continuation for the flatmap in m4866: state holds the environment and globals captured
        /// there, and arg is one key element. Labels other than 0 return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retValue = null;
            switch (label)
            {
                case 0 : 
                    retValue = z14865(((Environment) state[0]).adjoin((Frame) (m4864((Compound) arg, (Environment) state[0], (Globals) state[1]).getHead())), (Globals) state[1]);
                    break;
            }

            return retValue;
        }
    
    }
}
