/*
 * Implements four one-argument closures in one class, with closureid choosing which one apply
 * runs. apply binds the single argument into a one-binding frame, then runs the matching body in
 * the closure's environment extended by that frame. Cases 1 and 3 call a function from the
 * environment on a list of the current project and the argument. Case 2 pretty-prints the file the
 * argument names, and case 0 passes the argument and the optimized environment to Eval. When
 * binding fails, apply returns an empty stream or the symbol itself, or throws.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.kni;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade
{
	[Serializable]
    public class FormClosure2 : ClosureAtom
    {

        /// <summary>
        /// Selects the body that apply runs, and only 0 to 3 have a case. Any other value leaves
        /// both locals null, so apply returns null without reaching the fallback.
        /// </summary>
        public int closureid = 0; 

        /// <summary>
        /// globals is not stored. The closure keeps only its id and the environment passed to the
        /// base class.
        /// </summary>
        public FormClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;

        }

        /// <summary>
        /// exp is consulted only when binding fails. Each Bind method returns either a frame or
        /// KStream.theEmptyStream, and a reference comparison against that single stream tells the
        /// two apart.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {	
            Flowable result = null;
            Flowable _localresult_ = null;

            switch (closureid)
            {
                case 3:
                    _localresult_ = BindArgumentThree(args, env, globals);
                    if (_localresult_ != KStream.theEmptyStream)
                    {
                        result = ApplyListThree(env.adjoin(_localresult_.getHead()), globals);
				    }
                    break;
                case 2:
                    _localresult_ = BindArgumentTwo(args, env, globals);
                    if (_localresult_ != KStream.theEmptyStream)
                    {
                        result = RunPrintFile(env.adjoin(_localresult_.getHead()), globals);
				    }
                    break;
                case 1:
                    _localresult_ = BindArgumentOne(args, env, globals);
                    if (_localresult_ != KStream.theEmptyStream)
                    {
                        result = ApplyListOne(env.adjoin(_localresult_.getHead()), globals);
				    }
                    break;
                case 0:
                    _localresult_ = BindSymbolArgument(args, env, globals);
                    if (_localresult_ != KStream.theEmptyStream)
                    {
                        result = ApplyOptimized(env.adjoin(_localresult_.getHead()), globals);
				    }
                    break;
            }
            // Binding failed, which for every case means args was not a one-element list, such as
            // nil or (a b).
            if (_localresult_ == KStream.theEmptyStream)
            {
                // A call through CallXOperator yields an empty stream instead of an error, and a
                // bare symbol is returned unevaluated.
                if (exp == KnownSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// The copy keeps the same closureid, so it runs the same body in the new environment.
        /// Passing null globals is harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FormClosure2(closureid, env, null);
        }

        /// <summary>
        /// Succeeds only for exactly one argument. For (x) it binds SegmentVar to x, while nil and
        /// (x y) both return the empty stream as the failure marker.
        /// </summary>
        public Flowable BindArgumentThree(Compound exp, Environment env, Globals globals) {
        	Frame frame = PairFrame.nil;
        	if (exp != Compound.nil && exp.cdr == Compound.nil)
        	{
                frame = frame.addBinding(new Binding(KnownSymbols.SegmentVar, exp.car));
        		return frame;
        	}
        	else
        	{
        		return KStream.theEmptyStream;
        	}
        }

        public Flowable ApplyListThree(Environment env, Globals globals) {
        	
        	// crossCons builds the list right to left, so the call receives (project segment),
        	// where project is GetProject applied to no arguments.
        	return env.lookupVariable(KnownSymbols.QualaraProjectInfoKGetVb7FileName).apply(
			env.lookupVariable(KnownSymbols.GetProject).apply(
				Compound.nil, null, globals).crossCons(
			env.lookupVariable(KnownSymbols.SegmentVar).crossCons(
				Compound.nil)), null, globals);
        
        }

        /// <summary>
        /// Same one-argument rule as BindArgumentThree, also binding SegmentVar.
        /// </summary>
        public Flowable BindArgumentTwo(Compound exp, Environment env, Globals globals) {
        	Frame frame = PairFrame.nil;
        	if (exp != Compound.nil && exp.cdr == Compound.nil)
        	{
                frame = frame.addBinding(new Binding(KnownSymbols.SegmentVar, exp.car));
        		return frame;
        	}
        	else
        	{
        		return KStream.theEmptyStream;
        	}
        }

        /// <summary>
        /// Passes straight through to PrintFile with the same environment.
        /// </summary>
        public Flowable RunPrintFile(Environment env, Globals globals) {
        	return PrintFile(env,globals);
        }

        public Flowable PrintFile(Environment env, Globals globals) {
        	
            // The bound argument is unwrapped to a string naming the file to print, and the
            // closure always returns nil.
            Utils.PrettyPrintFile(ImportUtils.unWrapAsString(env.lookupVariable(KnownSymbols.SegmentVar)));
        	return Compound.nil;
        
        }

        /// <summary>
        /// Same one-argument rule, binding SegmentVar for ApplyListOne.
        /// </summary>
        public Flowable BindArgumentOne(Compound exp, Environment env, Globals globals) {
        	Frame frame = PairFrame.nil;
        	if (exp != Compound.nil && exp.cdr == Compound.nil)
        	{
                frame = frame.addBinding(new Binding(KnownSymbols.SegmentVar, exp.car));
        		return frame;
        	}
        	else
        	{
        		return KStream.theEmptyStream;
        	}
        }

        public Flowable ApplyListOne(Environment env, Globals globals) {
        	
        	// Same (project segment) call shape as ApplyListThree, but sent to
        	// QualaraProjectInfoKCreateTargetModule.
        	return env.lookupVariable(KnownSymbols.QualaraProjectInfoKCreateTargetModule).apply(
			env.lookupVariable(KnownSymbols.GetProject).apply(
				Compound.nil, null, globals).crossCons(
			env.lookupVariable(KnownSymbols.SegmentVar).crossCons(
				Compound.nil)), null, globals);
        
        }

        /// <summary>
        /// Unlike the other binders, this one binds the argument to Result, which ApplyOptimized
        /// reads back.
        /// </summary>
        public Flowable BindSymbolArgument(Compound exp, Environment env, Globals globals) {
        	Frame frame = PairFrame.nil;
        	if (exp != Compound.nil && exp.cdr == Compound.nil)
        	{
                frame = frame.addBinding(new Binding(KnownSymbols.Result, exp.car));
        		return frame;
        	}
        	else
        	{
        		return KStream.theEmptyStream;
        	}

        }

        public Flowable ApplyOptimized(Environment env, Globals globals) {
        	
        	// Eval receives (argument environment), where the second element is env.optimize()
        	// cast to Sexp. The cast throws if optimize returns a non-Sexp.
        	return env.lookupVariable(KnownSymbols.Eval).apply(
			env.lookupVariable(KnownSymbols.Result).crossCons(
				((Sexp)env.optimize()).crossCons(
					Compound.nil)), null, globals);
        
        }
    }

}
