/*
 * Evaluates a pattern-match closure over Kablok expressions using lazy streams of binding frames.
 * apply dispatches on the closure id to one of four entry points, and only the body entry matches,
 * reading Issueewiid and running MatchClauses on it. A match binds the first argument to Num and
 * keeps the frame unless the procedure bound to NumberP yields FALSE, then binds the one remaining
 * argument to Message. Steps that resume later become GenericInternalFunction objects with a label
 * and state array, which flatmap hands back to call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq
{
	[Serializable]
	public class PatternMatchClosure: ClosureAtom
	{
		public Flowable EvaluateElse(Environment env, Globals globals)
		{
			return MessageLabels.EmptyText;
		}
    
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			return EvaluateMatch(env, globals);
		}
    
		public Flowable EvaluateMatch(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(KablokSymbols.Issueewiid).getHead();
			Flowable matchStream = ((Flowable) null);
			Frame initialFrame = (Frame) (PairFrame.nil);
			// Only the first matching frame is used; layering it over env makes Num resolve to the
			// matched argument when NumberToString is applied to it as a one-element list.
			if ((matchStream = MatchClauses(expression, initialFrame, env, globals)) != (KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) matchStream.getHead());
				return env.lookupVariable(KablokSymbols.NumberToString).apply(env.lookupVariable(KablokSymbols.Num).crossCons((Flowable) (Compound.nil)), (Flowable) null, globals);
			}
			else
			{
				matchStream = PairFrame.nil;
				return MessageLabels.EmptyText;
			}
		}
    
		public Flowable MatchClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp is headed by Epair, so any other
			// shape gives no matches.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) (KablokSymbols.Epair))) != (null))
			{
				return MapClauseBodies(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
    
		public Flowable MapClauseBodies(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only the first element is bound here; the rest travels in state so that label 1 in
			// call can require exactly one more element, and this state layout must match that
			// case.
			if (exp != (Compound.nil))
			{
				Flowable clauseMatches = ResolveMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals);
				PatternMatchClosure callee = this;
				int label = 1;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return clauseMatches.flatmap((InternalFunction) (new GenericInternalFunction(callee, label, state)));
			}
			return KStream.theEmptyStream;
		}
    
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For arguments (5 m), the rest is (m) and Message is bound to m; for (5 m n) the rest
			// has a non-nil cdr and the empty stream results.
			if (exp != (Compound.nil) && (exp.cdr == (Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KablokSymbols.Message, (Flowable) (exp.car)));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
    
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == (KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			Flowable result = ((Flowable) null);
			// The frame is tested by running NumberP in env extended by it; a single result is
			// checked directly, while a multi-valued one is flattened through label 0, yielding
			// the frame for each non-FALSE value.
			result = ApplyMatchProcedure(env.adjoin((Frame) matchresult), globals);
			if (result == (KStream.theEmptyStream))
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if (result.isSingletonStream())
				{
					if (result != (Globals.FALSE))
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					Flowable source = result;
					PatternMatchClosure callee = this;
					int label = 0;
					object[] state = new object[1];
					state[0] = matchresult;
					result = source.flatmap((InternalFunction) (new GenericInternalFunction(callee, label, state)));
				}
			}
			return result;
		}
    
		public Flowable ApplyMatchProcedure(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.NumberP).apply(env.lookupVariable(KablokSymbols.Num).crossCons((Flowable) (Compound.nil)), (Flowable) null, globals);
		}
	    
	    /// <summary>
	    /// Selects the entry point apply runs; set by the constructor and carried over by getcopy.
	    /// </summary>
	    public int closureid = 0;

	    public PatternMatchClosure(int cid, Environment env, Globals globals): base(env)
	    {
	        closureid = cid;
	    }
	
	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
	    {
	        Flowable retstream = null;
            Flowable cframe = null;
	        switch (closureid)
	        {
	            // Entry points take no arguments: a nil list runs the entry in env extended by an
	            // empty frame, otherwise cframe becomes the empty stream to flag the arity
	            // failure.
	            case ( 3 ): if (args == Compound.nil){ cframe = PairFrame.nil; retstream = EvaluateElse(env.adjoin((Frame) (cframe.getHead())), globals);} else {cframe = KStream.theEmptyStream;} break;
	            case ( 2 ): if (args == Compound.nil){ cframe = PairFrame.nil; retstream = EvaluateBody(env.adjoin((Frame) (cframe.getHead())), globals);} else {cframe = KStream.theEmptyStream;} break;
	            case ( 1 ): if (args == Compound.nil){ cframe = PairFrame.nil; retstream = EvaluateFirst(env.adjoin((Frame) (cframe.getHead())), globals);} else {cframe = KStream.theEmptyStream;} break;
	            case ( 0 ): if (args == Compound.nil){ cframe = PairFrame.nil; retstream = EvaluateSecond(env.adjoin((Frame) (cframe.getHead())), globals);} else {cframe = KStream.theEmptyStream;} break;
	        }
	        // On arity failure, the Callxoperator symbol gives no results, any other symbol is
	        // returned as is, and anything else throws.
	        if (cframe == KStream.theEmptyStream){
	            if (exp == KablokSymbols.Callxoperator)
	            {
	                retstream = KStream.theEmptyStream;
	            }
	            else
	            {
	                if (exp is SymbolAtom)
	                {
	                    retstream = exp;
	                }
	                else
	                {
	                    throw new OutOfTheLanguageException(exp);
	                }
	            }
	        }
	        return retstream; 
	    }

	    public override ClosureAtom getcopy(Environment env)
	    {
	        // The constructor does not use globals, so only the id and new environment matter.
	        return new PatternMatchClosure(closureid, env, null);
	    }
	    
        public Flowable EvaluateSecond(Environment env, Globals globals)
        {
            return MessageLabels.EmptyText;
        }
    
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KablokSymbols.Num, (Flowable) (exp)));
			return cframe;
		}
    
		public Flowable EvaluateFirst(Environment env, Globals globals)
		{
			return MessageLabels.EmptyText;
		}
		/// <summary>
		/// arg is one element of the stream being flattened and state is the array built in
		/// MapClauseBodies (label 1) or ResolveMatchResult (label 0).
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retvalue = null;
			switch (label)
			{
				case 1:
					retvalue = BindSingleValue((Compound) state[0], (Frame) (arg), (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					if (arg != (Globals.FALSE))
					{
						retvalue = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			return retvalue;
		}
	}
}
