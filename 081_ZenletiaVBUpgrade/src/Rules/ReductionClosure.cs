/*
 * Implements a closure that accepts a single argument of the form WithoutMap() with no further
 * arguments, then builds a VbTo expression from the environment's bindings. apply checks the
 * argument through EvaluateExpression, EvaluateChain and CollectFrame, and each of these returns
 * the empty stream on a mismatch. On success it either builds directly or, when exp is
 * Callxoperator, maps over the resulting frames through call label 0. A failed match yields the
 * empty stream, the symbol itself or an exception, depending on exp.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Rules{
[Serializable]
public class  ReductionClosure : ClosureAtom
    {
        public Flowable EvaluateExpression(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateChain(exp.car,cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The non-null result of wfeFunctorCheckExpression is cast to Compound and its cdr taken,
        /// so only the arguments after the WithoutMap functor reach CollectFrame.
        /// </summary>
        public Flowable EvaluateChain(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.WithoutMap)) != null)
            {
                return CollectFrame(((Compound)exp).cdr,cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when no arguments follow the functor, and then returns the frame passed in
        /// unchanged; for WithoutMap(a) the cdr is (a) and the result is the empty stream.
        /// </summary>
        public Flowable CollectFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable BuildMainSequence(Environment env, Globals globals) {
            // Evaluates to VbTo applied to two ArrowRes results, ArrowRes(Ini, WithoutMap()) and
            // ArrowRes(End, WithoutMap()); each crossCons chain ends in Compound.nil to form an
            // argument list.
            return env.lookupVariable(CommonSymbols.VbTo).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Ini).crossCons(env.lookupVariable(CommonSymbols.WithoutMap).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.End).crossCons(env.lookupVariable(CommonSymbols.WithoutMap).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label) {
            case 0:
                // The adjoined environment goes into the shared static
                // InternalFunction.addjoinresult before building, so that field is overwritten for
                // every frame mapped through here.
                InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                result = BuildMainSequence(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            default:
                break;

            }
            return result;
        }
public int closureid = 0;
        public ReductionClosure(int cid, Environment env, Globals globals) : base (env) {
            closureid = cid;
        }

        public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
            Flowable argsenv = null;
            Flowable result = null;
            switch (closureid)
            {
            case 0:
                
                argsenv = EvaluateExpression(args, env, globals);
                if (argsenv != KStream.theEmptyStream)
                {
                    if(exp != CommonSymbols.Callxoperator)
                    {
                        result = BuildMainSequence(env.adjoin(argsenv.getHead()), globals);
                    }
                    else
                    {
                        result = argsenv.flatmap( new GenericInternalFunction(this, 0, new object[] { globals }) );
                    }
                }
                break;

            }
            // Only an empty stream from the argument check reaches this branch: Callxoperator
            // callers get the empty stream, a symbol exp is returned as is, and any other exp
            // raises OutOfTheLanguageException.
            if(argsenv == KStream.theEmptyStream)
            {
                if(exp == CommonSymbols.Callxoperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if( exp is SymbolAtom )
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
    }
        public override ClosureAtom getcopy(Environment env) {
            // The copy keeps the closure id but is bound to the new environment, and no Globals
            // are passed on.
            return new ReductionClosure(closureid, env, null);
        }
    }
}
