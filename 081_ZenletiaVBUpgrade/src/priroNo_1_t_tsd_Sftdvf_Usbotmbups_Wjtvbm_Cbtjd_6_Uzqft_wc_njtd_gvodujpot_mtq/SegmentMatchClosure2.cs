/*
 * Implements four single-argument pattern clauses selected by closureid; each builds a frame of
 * bindings and evaluates a body in the closure environment extended with that frame. apply runs
 * the matcher, which yields the empty stream on failure. On success it evaluates the body with the
 * first frame, or, when called with CallXOperator, flatmaps the body over every frame through
 * GenericInternalFunction callbacks that re-enter call. The string clause enumerates splits at
 * each dollar character lazily: it returns the first split interleaved with a GenericPromise,
 * which call later resumes past that dollar.
 */
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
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
using ExtractedDesignInfoFeeder;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq{
	[Serializable()]
	public class SegmentMatchClosure2:ClosureAtom    {
		
		/// <summary>
		/// Callback entry for deferred work; label picks the job. Labels 2 and 1 receive a matched
		/// frame as the head of arg and run the PercentId or string body. Label 0 resumes the
		/// dollar search from the cell after state[0], keeping the original segment start state[1]
		/// and the frame state[2] that lacks S1. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state,Sexp arg) 
		{
			switch(label) 
			{
				case 2:
					Environment adjoined2 = env.adjoin((Frame)arg.getHead());
					return EvalPercentIdBody(adjoined2, (Globals)state[0]);
					
				case 1:
					Environment adjoined1 = env.adjoin((Frame)arg.getHead());
					return EvalUnderscoreStringBody(adjoined1, (Globals)state[0]);
					
				case 0:
					return MatchSegmentBeforeDollar(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					
				default:
				break;
			}
			return null;
		}
		
		/// <summary>
		/// Selects the clause apply runs: 3 PercentId form, 2 string split at a dollar, 1 RString
		/// renaming, 0 pass-through.
		/// </summary>
		public int closureid = 0;
		
		public SegmentMatchClosure2(int cid, Environment env,Globals globals):base( env) 
		{
			//i dont need to use them.
			closureid = cid;
		}
		
		/// <summary>
		/// exp sets the call mode: CallXOperator asks for every result as a stream, anything else
		/// evaluates only the first match. It also decides the result when matching fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable value = null;
			Flowable exp_done=null;
			bool testexp_done=false;
			{
				switch( closureid ) 
				{
					
					case 3:
						exp_done = MatchPercentIdArgs(args, env, globals);
						testexp_done=!(exp_done==KStream.theEmptyStream);
						if(testexp_done)
						{
							testexp_done=!(exp==SymbolAtoms.CallXOperator);
							if(testexp_done)
							{
								value = EvalPercentIdBody(env.adjoin((Frame)exp_done.getHead()), globals);
							}
							else
							{
								// Each frame in the match stream goes to call with label 2, so
								// every match contributes to the flattened result.
								value = exp_done.flatmap(new GenericInternalFunction(this,2,new object[] { globals })) ;
							}
							
						}
						break;
					case 2:
						exp_done = MatchDollarStringArgs(args, env, globals);
						testexp_done=!(exp_done==KStream.theEmptyStream);
						if(testexp_done)
						{
							testexp_done=!(exp==SymbolAtoms.CallXOperator);
							if(testexp_done)
							{
								value = EvalUnderscoreStringBody(env.adjoin((Frame)exp_done.getHead()), globals);
							}
							else
							{
								value = exp_done.flatmap(new GenericInternalFunction(this,1,new object[] { globals }));
							}
							
						}
						break;
					case 1:
						exp_done = MatchRStringArgs(args, env, globals);
						testexp_done=!(exp_done==KStream.theEmptyStream);
						if(testexp_done)
						{
							// Clauses 1 and 0 produce at most one frame, so only the head is used.
							value = EvalRenamingsBody(env.adjoin((Frame)exp_done.getHead()), globals);
						}
						break;
					case 0:
						exp_done = BindExpression(args,env,globals);
						testexp_done=!(exp_done==KStream.theEmptyStream);
						if(testexp_done)
						{
							value = EvalExpressionBody(env.adjoin((Frame)exp_done.getHead()), globals);
						}
						break;
				}
			}
			// Fallback when the matcher failed: CallXOperator gets the empty stream, a SymbolAtom
			// exp is returned as is, and anything else throws. An unknown closureid leaves
			// exp_done null, which skips this block and returns null.
			testexp_done=!(exp_done==KStream.theEmptyStream);
			if(!testexp_done)
			{
				testexp_done=!(exp==SymbolAtoms.CallXOperator);
				if(!testexp_done)
				{
					value=KStream.theEmptyStream;
				}
				else
				{
					testexp_done=!(exp is SymbolAtom);
					if(!testexp_done)
					{
						value=exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return value;
		}
		
		/// <summary>
		/// Same clause bound to another environment; the constructor keeps no globals, so null is
		/// passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) 
		{
			return new SegmentMatchClosure2(closureid, env,null);
		}
		
		public Flowable MatchPercentIdArgs(Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			// Exactly one argument is required; none or several fail.
			if( ((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return MatchPercentIdFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPercentIdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// A non-null result means the argument is a PercentId functor form, whose cdr holds
			// that form's own arguments.
			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.PercentId)) != null)
			{
				return BindStrName(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindStrName(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if( ((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				// The frame itself is returned as the single match result.
				cframe = cframe.addBinding(new Binding(SymbolAtoms.StrName, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvalPercentIdBody(Environment env, Globals globals) 
		{
			// Passes StrName as a one-element list to StubCheckInternalNames, then passes that
			// result, again wrapped in a list, to PercentId.
			return env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.StrName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable MatchDollarStringArgs(Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			if( ((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return MatchStringAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if(exp is StringAtom)
			{
				return MatchStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			return MatchSegmentBeforeDollar(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds S1 once to a SegmentAtom starting at iseg; setEnd widens it as the scan advances,
		/// so at a match it covers the characters before the dollar. For a$b$c the first result
		/// binds S1 to a and S2 to b$c. The promise resumes after that dollar with the same iseg,
		/// giving S1 a$b and S2 c. curframe lacks S1, so the resumed scan binds it afresh.
		/// </summary>
		public Flowable MatchSegmentBeforeDollar(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame curframe = cframe;
			Flowable csexp=null;
			SegmentAtom segexp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1, (Flowable)segexp));
			while(!(exp==Compound.nil))
			{
				if((csexp = MatchDollar(exp, cframe, env, globals))!=KStream.theEmptyStream)
				{
					return csexp.interleave(new GenericPromise(this,0,new object[] { exp,iseg,curframe,env,globals }));
				}
				else
				{
					exp = exp.cdr;
					segexp.setEnd(exp);
				}
			}
			// Reached only with exp empty, where MatchDollar yields the empty stream.
			return MatchDollar(exp, cframe, env, globals);
		}
		
		public Flowable MatchDollar(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if( ((exp != Compound.nil) && (exp.car.equalp((Sexp)UpgradeConstants.DollarChar))))
			{
				// Skips the dollar so S2 starts at the next character.
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			// S2 runs from the given cell to the end of the list.
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2, (Flowable)new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
		}
		
		public Flowable EvalUnderscoreStringBody(Environment env, Globals globals) 
		{
			// Builds S1, an underscore character, then S2, and passes that list to the String
			// function; for a$b the list is a, underscore, b.
			return env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(((Sexp)UpgradeConstants.UnderscoreChar).crossCons(env.lookupVariable(SymbolAtoms.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		public Flowable MatchRStringArgs(Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			if( ((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				// Matches only when AMHelper.isType accepts the argument as an RString in this
				// environment.
				if( AMHelper.isType(SymbolAtoms.RString, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(SymbolAtoms.Str, (Flowable)exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvalRenamingsBody(Environment env, Globals globals) 
		{
			// Applies StubCheckInternalNamesVirtualTypeMappings to Str, then
			// StubCheckInternalNamesKeywordRenamings to that result.
			return env.lookupVariable(SymbolAtoms.StubCheckInternalNamesKeywordRenamings).apply(env.lookupVariable(SymbolAtoms.StubCheckInternalNamesVirtualTypeMappings).apply(env.lookupVariable(SymbolAtoms.Str).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindExpression(Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			if( ((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Expression, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvalExpressionBody(Environment env, Globals globals) 
		{
			// Clause 0 returns its single argument unchanged.
			return env.lookupVariable(SymbolAtoms.Expression);
		}
	}
}
