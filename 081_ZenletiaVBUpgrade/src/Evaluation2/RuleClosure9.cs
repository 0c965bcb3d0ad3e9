/*
 * Implements four pattern-matching rules as one closure, with closureid choosing which rule apply
 * runs. Each rule first matches the argument list into a frame of bindings, or
 * KStream.theEmptyStream when it does not match, and then evaluates its body in env extended with
 * that frame. Ids 3 and 2 map a lone AmpVariant or AmpObject functor call with no arguments to a
 * type atom. Id 1 reports a name error for its single argument and yields UnresolvedAtom, and id 0
 * yields TRUE for one fixed pair of names. When exp is CallXOperator, ids 3 and 2 flatmap over the
 * frames instead, re-entering through call with a label.
 */
using System;
using System.Runtime.CompilerServices;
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


namespace Zenletia.VBUpgrade.Evaluation2
{
	[System.Serializable]
    public class RuleClosure9 : ClosureAtom
    {
     
        public Flowable EvaluateFirstArgument(Compound exp, Environment env, Globals globals)
        {
            // Matches only a list of exactly one element; any other list, including the empty one,
            // yields the empty stream.
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateFunctorArgument(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateFunctorArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The check result is null when exp is not a call of the AmpVariant functor; otherwise
            // it is used as a Compound whose cdr holds that call's own arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpVariant)) != null)
            {
                return ReturnFrameIfNoArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ReturnFrameIfNoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor call must carry no arguments; the frame, still empty, is then returned
            // itself as the Flowable, and apply reads it back with getHead.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ReturnTrueFlowable(Environment env, Globals globals)
        {
               // Rule body for id 3: the match binds nothing, so env is unused and the result is
               // always VariantTypeAtom.
               return WellKnownAtoms.VariantTypeAtom;
              
        }
        public Flowable EvaluateSecondArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Same one-element shape check as EvaluateFirstArgument, but here the element must be
            // a call of the AmpObject functor.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateSecondFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpObject)) != null)
            {
                return ReturnSecondFrame(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ReturnSecondFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ReturnSecondTrue(Environment env, Globals globals)
        {
               // Rule body for id 2: it binds nothing and always yields ObjectTypeAtom.
               return WellKnownAtoms.ObjectTypeAtom;
              
        }
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // Id 1 accepts any single argument and binds it to Other, so the body can read it
                // back through env.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Other, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ApplyListAndForce(Environment env, Globals globals)
        {
               // Calls the procedure bound to ReportErrorToConsole with the list
               // (LowerCompleteNameErrorAtom, value of Other). forceAllSolutions drives the whole
               // resulting stream so the report runs now, and its results are dropped in favor of
               // UnresolvedAtom.
               env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(((Sexp)WellKnownAtoms.LowerCompleteNameErrorAtom).crossCons(env.lookupVariable(SymbolCatalog.Other).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
               return WellKnownAtoms.UnresolvedAtom;
              
        }
        public Flowable MatchTwoArgumentPattern(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Id 0 matches only a two-element list whose first element equals
            // AnimationInterfaceNameAtom and whose second equals VbControlExtenderNameAtom under
            // equalp; it binds nothing, so the frame stays empty.
            if (exp.Length() == 2)
            {
                if (!exp.car.equalp(WellKnownAtoms.AnimationInterfaceNameAtom))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp(WellKnownAtoms.VbControlExtenderNameAtom))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ReturnTrueResult(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }

        /// <summary>
        /// Continuation entry for the flatmap in apply. Label 1 comes from id 3 and label 0 from id
        /// 2; arg's head is one matched frame and state[0] is the Globals passed there. The
        /// adjoined environment is stored in the static InternalFunction.addjoinresult before the
        /// rule body runs.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ReturnTrueFlowable(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ReturnSecondTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects which rule apply runs; only the values 0 to 3 have a case.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only the id and the environment handed to the base class are
        /// kept.
        /// </summary>
        public RuleClosure9(int cid,Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;            
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {

            Flowable result = null;
            Flowable frames = null;
            switch (closureid)
            {
                case 3:
                    frames = EvaluateFirstArgument(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        // For any exp other than CallXOperator the body runs once on the first
                        // frame; with CallXOperator it is mapped over every frame, so a one-frame
                        // match gives a stream holding VariantTypeAtom.
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = ReturnTrueFlowable(env.adjoin((Frame)frames.getHead()), globals);
                        }
                        else
                        {
                            result = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    frames = EvaluateSecondArgument(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = ReturnSecondTrue(env.adjoin((Frame)frames.getHead()), globals);
                        }
                        else
                        {
                            result = frames.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    frames = BindSingleArgument(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        result = ApplyListAndForce(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
                case 0:
                    frames = MatchTwoArgumentPattern(args, env, globals);
                    if (frames != KStream.theEmptyStream)
                    {
                        result = ReturnTrueResult(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
            }


            // On a failed match, CallXOperator turns the failure into an empty stream. Otherwise a
            // symbol exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if (frames == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom symbol)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;

        }
        
         public override ClosureAtom getcopy(Environment env)
		 {
		     // The copy keeps closureid but is bound to the given environment; null is passed for
		     // globals, which the constructor ignores.
		     return new RuleClosure9(closureid,env, null);
		 }
    
    }
}
