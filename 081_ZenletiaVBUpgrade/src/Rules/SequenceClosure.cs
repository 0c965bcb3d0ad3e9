/*
 * Implements four closure variants chosen by closureid, matching the ids that
 * DefinitionConstructor.execbody registers under GetStr (0), ConstExpression (1) and ToRes (2 and
 * 3). Ids 0 to 2 take no arguments, while id 3 takes one WithoutMap() argument, checked through
 * EvaluateHead, EvaluateElement and CollectFrame. Each success builds an expression from the
 * environment adjoined with the matched frame. Under Callxoperator, id 3 instead maps that build
 * over the frame stream through call label 0. Any argument mismatch falls to a shared tail that
 * returns the empty stream, returns exp or throws.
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
public class  SequenceClosure : ClosureAtom
    {
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateElement(exp.car,cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable EvaluateElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.WithoutMap)) != null)
            {
                return CollectFrame(((Compound)exp).cdr,cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable CollectFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Lazily creates the one-element list (SequenceAtom) and caches it in the static
        /// AtomConstants.SequenceAtomList, so later calls here and in BuildPair reuse the same list
        /// object.
        /// </summary>
        public Flowable BuildSequence(Environment env, Globals globals) {
            Compound head = AtomConstants.SequenceAtomList;
            if (head == null)
            {
                head = new Compound(AtomConstants.SequenceAtom, Compound.nil);
                AtomConstants.SequenceAtomList = head;
            }
            // The result has the shape VbTo(ArrowRes(SequenceAtom), ArrowRes(End, WithoutMap())),
            // with End and the other names looked up in the passed environment.
            return env.lookupVariable(CommonSymbols.VbTo).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(head, null, globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.End).crossCons(env.lookupVariable(CommonSymbols.WithoutMap).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        public Flowable BuildPair(Environment env, Globals globals) {
            Compound head = AtomConstants.SequenceAtomList;
            if (head == null)
            {
                head = new Compound(AtomConstants.SequenceAtom, Compound.nil);
                AtomConstants.SequenceAtomList = head;
            }
            // Differs from BuildSequence only in the second ArrowRes, which receives just (End)
            // with no WithoutMap() element.
            return env.lookupVariable(CommonSymbols.VbTo).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(head, null, globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.End).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        public Flowable BuildEmptyList(Environment env, Globals globals) {
            // Applies the value bound to ConstExpression to the one-element list (End).
            return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.End).crossCons(Compound.nil), null, globals);
        }
        public Flowable BuildExecuting(Environment env, Globals globals) {
            // Wraps the FormatExpression value with MUtils.the_sexecuting under GetExpr and
            // applies the result to (End).
            return MUtils.the_sexecuting(CommonSymbols.GetExpr,env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.End).crossCons(Compound.nil), null, globals);
        }
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label) {
            case 0:
                // Stores the adjoined environment in the shared static
                // InternalFunction.addjoinresult, overwritten for each frame, before building the
                // sequence with the Globals passed in state[0].
                InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                result = BuildSequence(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            default:
                break;

            }
            return result;
        }
public int closureid = 0;
        public SequenceClosure(int cid, Environment env, Globals globals) : base (env) {
            closureid = cid;
        }

        public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
            Flowable argsenv = null;
            Flowable result = null;
            switch (closureid)
            {
            case 3:
                argsenv = EvaluateHead(args, env, globals);
                if (argsenv != KStream.theEmptyStream)
                {
                    if(exp != CommonSymbols.Callxoperator)
                    {
                        result = BuildSequence(env.adjoin(argsenv.getHead()), globals);
                    }
                    else
                    {
                        // The GenericInternalFunction carries this closure, the Globals and label
                        // 0, which selects the only case that call handles.
                        result = argsenv.flatmap( new GenericInternalFunction(this, 0, new object[] { globals }) );
                    }
                }
                break;
            case 2:
                
                // With no arguments the empty frame is adjoined and BuildPair runs; any argument,
                // for example (x), sets argsenv to the empty stream for the shared tail below.
                if(args == Compound.nil)
                {
                    argsenv = PairFrame.nil;
                    result = BuildPair(env.adjoin(argsenv.getHead()), globals);
                }
                else
                {
                    argsenv = KStream.theEmptyStream;
                }
                break;
            case 1:
                
                if(args == Compound.nil)
                {
                    argsenv = PairFrame.nil;
                    result = BuildEmptyList(env.adjoin(argsenv.getHead()), globals);
                }
                else
                {
                    argsenv = KStream.theEmptyStream;
                }
                break;
            case 0:
                
                if(args == Compound.nil)
                {
                    argsenv = PairFrame.nil;
                    result = BuildExecuting(env.adjoin(argsenv.getHead()), globals);
                }
                else
                {
                    argsenv = KStream.theEmptyStream;
                }
                break;
            }
            // For example, closureid 1 applied to (x) with a SymbolAtom exp returns that symbol
            // unchanged; the same call with Callxoperator returns the empty stream, and with a
            // non-symbol exp it throws.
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
            // The copy keeps the closure id and binds to the new environment, passing null
            // Globals, which the constructor ignores anyway.
            return new SequenceClosure(closureid, env, null);
        }
    }
}
