/*
 * Resolves one of four argument shapes into a stream of binding frames and, for each matching
 * frame, evaluates a chain of environment-bound functions on the bound value. The field closureid
 * chooses the shape. apply() first matches the shape through one of the Evaluate* methods. It then
 * either runs the body once, on the first frame, or flatmaps the body over every frame. Matching,
 * binding, filtering and body evaluation resume through call(), which GenericInternalFunction
 * invokes with a numeric label and captured state. Each path binds NumSymbol in a frame that
 * starts empty, adjoins that frame to the closure's env, and asks NumberQuerySymbol whether to
 * keep it.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
	[Serializable]
	public class QueryClosure2 : ClosureAtom
	{
		/// <summary>
		/// Parameter exp selects the mode. CallXOperatorSymbol asks for every solution as a stream;
		/// any other value asks for one result from the first matching frame. If nothing matches,
		/// exp supplies the fallback.
		/// </summary>
		override public Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable finalresult=null;
			// Ids 0 and 1 match a first argument headed by DoubleSymbol, ids 2 and 3 one headed by
			// DecimalSymbol. Ids 1 and 3 also require the second argument to be a
			// MinusKeywordSymbol form.
			switch(closureid)
			{			
				// Shape: a DecimalSymbol form with nothing after its functor, then exactly one
				// MinusKeywordSymbol form holding exactly one value.
				case 3: 
				{
					if((finalresult=EvaluateConjunction(args, env, globals))!=KStream.theEmptyStream)
					{
						if(exp!=SymbolRegistry.CallXOperatorSymbol)
						{
							// Only the head frame is used here, so later solutions in the stream
							// are ignored in this mode.
							result=RunNestedQuery(env.adjoin((Frame)finalresult.getHead()), globals);
						}
						else
						{
							// Label 11 runs RunNestedQuery once per frame, and flatmap joins the
							// resulting streams.
							result=finalresult.flatmap(new GenericInternalFunction(this, 11, new Object[]{globals}));
						}
					}
				}break;
			
				// Shape: a DecimalSymbol form with nothing after its functor, followed by exactly
				// one value.
				case 2: 
				{
					if((finalresult=EvaluateAlternatives(args, env, globals))!=KStream.theEmptyStream)
					{
						if(exp!=SymbolRegistry.CallXOperatorSymbol)
						{
							result=RunAlternativeQuery(env.adjoin((Frame)finalresult.getHead()), globals);
						}
						else
						{
							result=finalresult.flatmap(new GenericInternalFunction(this, 8, new Object[]{globals}));
						}
					}
				}break;
			
				// Shape: a DoubleSymbol form with nothing after its functor, followed by exactly
				// one MinusKeywordSymbol form holding exactly one value.
				case 1: 
				{
					if((finalresult=EvaluateSequence(args, env, globals))!=KStream.theEmptyStream)
					{
						if(exp!=SymbolRegistry.CallXOperatorSymbol)
						{
							result=RunSequenceQuery(env.adjoin((Frame)finalresult.getHead()), globals);
						}
						else
						{
							result=finalresult.flatmap(new GenericInternalFunction(this, 5, new Object[]{globals}));
						}
					}
				}break;
			
				// Shape: a DoubleSymbol form with nothing after its functor, followed by exactly
				// one value, for example a DoubleSymbol form then 5, which binds NumSymbol to 5.
				case 0: 
				{
					if((finalresult=EvaluateSimpleQuery(args, env, globals))!=KStream.theEmptyStream)
					{
						if(exp!=SymbolRegistry.CallXOperatorSymbol)
						{
							result=RunSimpleQuery(env.adjoin((Frame)finalresult.getHead()), globals);
						}
						else
						{
							result=finalresult.flatmap(new GenericInternalFunction(this, 2, new Object[]{globals}));
						}
					}
				}break;
			}
			
			// The fallback runs only on a confirmed empty match. Otherwise result holds the body's
			// value, or stays null if closureid is outside 0–3.
			if(finalresult==KStream.theEmptyStream)
			{
				{
					if(exp==SymbolRegistry.CallXOperatorSymbol)
					{
						result=KStream.theEmptyStream;
					}
					else 
						if(exp is SymbolAtom)
						{
							// A non-call symbol is returned unchanged when the arguments do not
							// fit the shape.
							result=exp;
						}
						else
						
						{

							// Any other non-matching expression is rejected, with exp carried by
							// the exception.
							throw new OutOfTheLanguageException(exp);
						}
				}
			}
			

			return result;
		}

		
		
		/// <summary>
		/// The copy keeps closureid but takes the new environment. The constructor ignores its
		/// globals parameter, so passing null loses nothing.
		/// </summary>
		override public ClosureAtom getcopy (Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		}
		
		/// <summary>
		/// Labels come in groups of three per shape. 0–2 serve id 0, 3–5 id 1, 6–8 id 2 and 9–11 id
		/// 3. Within a group the lowest label filters, the middle one matches the remaining
		/// arguments, and the highest runs the body.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			 Flowable result=null;

			switch(label)
			{
				case 11: 
					// The adjoined environment is written to a static field on InternalFunction
					// and read back at once. Every body label writes it, so it holds whichever
					// body ran most recently.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunNestedQuery(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 10: 
					// state was captured by EvaluateConjunction as the rest of args, the caller's
					// env and globals, in that order. arg is one frame from the first-argument
					// match.
					result = ConjunctionStep((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 9: 
					// Filter step used by ExtendWithMatch. Each non-FALSE rule answer re-emits the
					// captured frame, and a FALSE answer drops it, so N truthy answers yield N
					// copies.
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				break;
				case 8: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunAlternativeQuery(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 7: 
					// Same role as label 10, but for id 2 the second argument is bound directly,
					// with no MinusKeywordSymbol wrapper.
					result = ApplyAlternative((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 6: 
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				break;
				case 5: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunSequenceQuery(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 4: 
					// Continues id 1 with the arguments left after the DoubleSymbol form.
					result = ApplySequenceItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 3: 
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				break;
				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunSimpleQuery(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 1: 
					// Continues id 0 with the arguments left after the DoubleSymbol form.
					result = ApplySimpleQuery((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 0: 
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				break;

				// An unknown label returns null rather than a stream.
				default:
				break;
			};

			return result;
		}
		
		/// <summary>
		/// Range 0–3 is handled by apply(). It is public and is copied by getcopy().
		/// </summary>
		public int closureid = 0;
		public QueryClosure2(int cid, Environment env, Globals globals) : base(env){closureid=cid;}


		public Flowable RunSimpleQuery(Environment env, Globals globals)
		{
			// Computes DblValueSymbol(NumberToStringSymbol(NumSymbol)). Each function is looked up
			// in env at call time, so the frame's NumSymbol binding is the one used.
			return env.lookupVariable(SymbolRegistry.DblValueSymbol).apply(env.lookupVariable(SymbolRegistry.NumberToStringSymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindSimplePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame is persistent-style: addBinding's result is returned rather than the
			// incoming cframe.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.NumSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Keeps a matched frame only if NumberQuerySymbol, applied to the bound value, yields
		/// something other than FALSE. Empty input or an empty answer gives the empty stream. A
		/// single non-FALSE answer returns the frame itself. A multi-element answer is filtered
		/// element by element through label 0.
		/// </summary>
		public Flowable ExtendSimpleQuery(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult != KStream.theEmptyStream) 
			{
				Flowable cond = null;
				cond = LookupSimpleRule(env.adjoin((Frame)matchresult), globals);
				if(cond != KStream.theEmptyStream)
				{
					if(cond.isSingletonStream() == true)
					{
						if(cond != Globals.FALSE)
						{
							return matchresult;
						} else
						{
							return KStream.theEmptyStream;
						}
					} else
					{
						return cond.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult}));
					}
				} else
				{
					return KStream.theEmptyStream;
				}
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplySimpleQuery(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The rest must hold exactly one element. Both none and two or more fail the match.
			if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream; else return ExtendSimpleQuery(BindSimplePattern(exp.car, cframe, env, globals), env, globals);		
		}
		public Flowable MatchSimplePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check returns null on a mismatch. Otherwise the returned compound's cdr
			// must be empty for the empty frame to pass.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DoubleSymbol)) != null) return CheckSimpleEnd(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;	
		}
		public Flowable CheckSimpleEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream;	
		}
		public Flowable LookupSimpleRule(Environment env, Globals globals)
		{
			// Queries whatever NumberQuerySymbol is bound to in env, applied to a one-element list
			// holding the current NumSymbol value.
			return env.lookupVariable(SymbolRegistry.NumberQuerySymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable EvaluateSimpleQuery(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from PairFrame.nil, so NumSymbol is the only name bound in the
			// frames these paths produce.
			Frame ninit = PairFrame.nil;
			if(exp != Compound.nil) return MatchSimplePattern(exp.car, ninit, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals})); else return KStream.theEmptyStream;
		}
		public Flowable RunSequenceQuery(Environment env, Globals globals)
		{
			// Same chain as RunSimpleQuery, wrapped in one more call to MinusMarkerSymbol.
			return env.lookupVariable(SymbolRegistry.MinusMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.DblValueSymbol).apply(env.lookupVariable(SymbolRegistry.NumberToStringSymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable CheckSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream;	
		}
		public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DoubleSymbol)) != null) return CheckSequenceEnd(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;	
		}
		public Flowable BindSequencePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.NumSymbol, exp));
			return cframe;
		}
		public Flowable LookupSequenceRule(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.NumberQuerySymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable ExtendSequence(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult != KStream.theEmptyStream) 
			{
				Flowable cond = null;
				// Same filter as ExtendSimpleQuery. A multi-valued answer goes through label 3.
				cond = LookupSequenceRule(env.adjoin((Frame)matchresult), globals);
				if(cond != KStream.theEmptyStream)
				{
					if(cond.isSingletonStream() == true)
					{
						if(cond != Globals.FALSE)
						{
							return matchresult;
						} else
						{
							return KStream.theEmptyStream;
						}
					} else
					{
						return cond.flatmap(new GenericInternalFunction(this, 3, new Object[]{matchresult}));
					}
				} else
				{
					return KStream.theEmptyStream;
				}
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Unwraps a MinusKeywordSymbol form. Its contents after the functor must be exactly
			// one value, which ExecuteSequenceStep binds.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusKeywordSymbol)) != null) return ExecuteSequenceStep(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;	
		}
		public Flowable ExecuteSequenceStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream; else return ExtendSequence(BindSequencePattern(exp.car, cframe, env, globals), env, globals);		
		}
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame ninit = PairFrame.nil;
			// Label 4 receives the rest of args and applies ApplySequenceItem to each frame
			// matched by the DoubleSymbol head.
			if(exp != Compound.nil) return MatchSequenceHead(exp.car, ninit, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals})); else return KStream.theEmptyStream;
		}
		public Flowable ApplySequenceItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only one trailing argument is allowed, and it must itself be a MinusKeywordSymbol
			// form.
			if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream; else return MatchSequenceItem(exp.car, cframe, env, globals);		
		}
		public Flowable RunAlternativeQuery(Environment env, Globals globals)
		{
			// Computes DecValueSymbol(NumberToStringSymbol(NumSymbol)), the DecimalSymbol
			// counterpart of RunSimpleQuery.
			return env.lookupVariable(SymbolRegistry.DecValueSymbol).apply(env.lookupVariable(SymbolRegistry.NumberToStringSymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable CheckAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream;	
		}
		public Flowable MatchAlternativePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same test as MatchSimplePattern, but it requires DecimalSymbol as the functor.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DecimalSymbol)) != null) return CheckAlternativeEnd(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;	
		}
		public Flowable BindAlternativePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.NumSymbol, exp));
			return cframe;
		}
		public Flowable ExtendWithAlternative(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult != KStream.theEmptyStream) 
			{
				Flowable cond = null;
				cond = LookupAlternativeRule(env.adjoin((Frame)matchresult), globals);
				if(cond != KStream.theEmptyStream)
				{
					if(cond.isSingletonStream() == true)
					{
						if(cond != Globals.FALSE)
						{
							return matchresult;
						} else
						{
							return KStream.theEmptyStream;
						}
					} else
					{
						// Label 6 filters each element of a multi-valued answer against FALSE.
						return cond.flatmap(new GenericInternalFunction(this, 6, new Object[]{matchresult}));
					}
				} else
				{
					return KStream.theEmptyStream;
				}
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream; else return ExtendWithAlternative(BindAlternativePattern(exp.car, cframe, env, globals), env, globals);		
		}
		public Flowable MatchConjunct(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Unwraps a MinusKeywordSymbol form for id 3 and passes its remaining contents to
			// ApplyConjunct.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusKeywordSymbol)) != null) return ApplyConjunct(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;	
		}
		public Flowable CheckEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream;	
		}
		public Flowable LookupAlternativeRule(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.NumberQuerySymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals)
		{
			Frame ninit = PairFrame.nil;
			// Label 10 carries the rest of args to ConjunctionStep for every frame matched by the
			// DecimalSymbol head.
			if(exp != Compound.nil) return MatchPattern(exp.car, ninit, env, globals).flatmap(new GenericInternalFunction(this, 10, new Object[]{exp.cdr, env, globals})); else return KStream.theEmptyStream;
		}
		public Flowable ConjunctionStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must follow the DecimalSymbol form, and it is handed to
			// MatchConjunct.
			if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream; else return MatchConjunct(exp.car, cframe, env, globals);		
		}
		public Flowable RunNestedQuery(Environment env, Globals globals)
		{
			// Computes MinusMarkerSymbol(DecValueSymbol(NumberToStringSymbol(NumSymbol))),
			// mirroring RunSequenceQuery with DecValueSymbol in place of DblValueSymbol.
			return env.lookupVariable(SymbolRegistry.MinusMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.DecValueSymbol).apply(env.lookupVariable(SymbolRegistry.NumberToStringSymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable ApplyConjunct(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream; else return ExtendWithMatch(BindPattern(exp.car, cframe, env, globals), env, globals);		
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DecimalSymbol)) != null) return CheckEndOfList(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;	
		}
		public Flowable ExtendWithMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult != KStream.theEmptyStream) 
			{
				Flowable cond = null;
				// ApplyRuleToEnv is the same NumberQuerySymbol call as the other Lookup* methods.
				// Label 9 handles a multi-valued answer.
				cond = ApplyRuleToEnv(env.adjoin((Frame)matchresult), globals);
				if(cond != KStream.theEmptyStream)
				{
					if(cond.isSingletonStream() == true)
					{
						if(cond != Globals.FALSE)
						{
							return matchresult;
						} else
						{
							return KStream.theEmptyStream;
						}
					} else
					{
						return cond.flatmap(new GenericInternalFunction(this, 9, new Object[]{matchresult}));
					}
				} else
				{
					return KStream.theEmptyStream;
				}
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame ninit = PairFrame.nil;
			// Label 7 applies ApplyAlternative to each frame matched by the DecimalSymbol head.
			if(exp != Compound.nil) return MatchAlternativePattern(exp.car, ninit, env, globals).flatmap(new GenericInternalFunction(this, 7, new Object[]{exp.cdr, env, globals})); else return KStream.theEmptyStream;
		}
		public Flowable ApplyRuleToEnv(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.NumberQuerySymbol).apply(env.lookupVariable(SymbolRegistry.NumSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds NumSymbol to the value taken from inside the MinusKeywordSymbol form.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.NumSymbol, exp));
			return cframe;
		}
	}	
}
