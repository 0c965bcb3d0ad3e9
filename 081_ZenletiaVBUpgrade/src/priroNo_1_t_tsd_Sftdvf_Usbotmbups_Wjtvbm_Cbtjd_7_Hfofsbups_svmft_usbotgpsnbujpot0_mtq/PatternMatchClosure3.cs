/*
 * Implements four two-argument pattern rules in one closure, chosen by closureid: the first
 * argument must pass a marker check, the second is bound to N in a fresh frame, and a guard on N
 * decides whether that frame survives. The Head methods run the first check and use
 * GenericInternalFunction with a numbered label to reach the Rest method through call; the Join
 * methods then apply the guard. apply takes the surviving frames and, under each frame adjoined to
 * the closure's environment, builds the rule's result from N. When nothing matches, apply falls
 * back on the kind of exp.
 */
using System;


using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	/// <summary>
	/// The switch in call routes each GenericInternalFunction label back to a method here, so a
	/// label and its target method must be changed together.
	/// </summary>
	[Serializable()]
	public class PatternMatchClosure3:ClosureAtom
	{
		/// <summary>
		/// Entry for rule 3; the match frame starts as the empty PairFrame, and an empty argument
		/// list yields the empty stream.
		/// </summary>
		public Flowable MatchSequenceHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (( exp != Compound.nil))
			{
				// Label 10 carries the remaining arguments, env and globals into call, which hands
				// each frame from the first check to MatchSequenceRest.
				return this.MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr , env , globals ));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one argument after the first, so the whole list must have two elements;
		/// a longer or shorter list gives the empty stream.
		/// </summary>
		public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp != Compound.nil && exp.cdr == Compound.nil ))
			{
				return this.JoinMatchResult(this.AddMatchBinding(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// The guard has three outcomes: an empty stream rejects the frame; a single value keeps
		/// the frame unless it is Globals.FALSE; any other stream is filtered element by element
		/// through label 9.
		/// </summary>
		public Flowable JoinMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable evalresult;

			if (( matchresult == KStream.theEmptyStream ))
			{
				return KStream.theEmptyStream;
			}

			evalresult = null;
			// Adjoining the candidate frame makes N visible to the guard without changing the
			// closure's environment.
			evalresult = this.ApplyRestMatcher(env.adjoin((Frame)( matchresult )), globals);

			if (( evalresult == KStream.theEmptyStream ))
			{
				evalresult = KStream.theEmptyStream;


			}
			else if (evalresult.isSingletonStream() )
			{
				// A singleton is compared as a value, so only Globals.FALSE rejects; any other
				// value, such as a number, accepts the frame.
				if (( evalresult != Globals.FALSE ))
				{
					evalresult = matchresult;


				}
				else
				{
					evalresult = KStream.theEmptyStream;


				}
			}
			else
			{
				// Label 9 yields the frame once for each non-FALSE guard value and nothing for
				// FALSE, so two true values give the frame twice.
				return evalresult.flatmap(new GenericInternalFunction(this, 9, matchresult ));

			}

			return evalresult;

		}

		/// <summary>
		/// Guard for rule 3: applies the IsNumber binding to the one-element list (N), with both
		/// names looked up in the adjoined environment.
		/// </summary>
		public Flowable ApplyRestMatcher(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolRegistry.IsNumber ).apply( env.lookupVariable( SymbolRegistry.N ).crossCons( Compound.nil ) , null, globals );
		}

		/// <summary>
		/// addBinding returns a frame, and that returned frame, not the argument, is what carries N
		/// onward.
		/// </summary>
		public Flowable AddMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding( SymbolRegistry.N , exp ));

			return cframe;

		}


		/// <summary>
		/// A null from the DecimalMarker check means no match; otherwise the result is cast to
		/// Compound, and its cdr must be empty for the match to hold.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.DecimalMarker ) )!= null)
			{
				return this.EndOfMatchFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the frame through unchanged only when the checked expression has no further
		/// parts.
		/// </summary>
		public Flowable EndOfMatchFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp == Compound.nil ))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Result for rule 3: converts N with NumberToString and applies DecimalValueMarker to that
		/// single value.
		/// </summary>
		public Flowable MatchAllElements(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolRegistry.DecimalValueMarker ).apply( env.lookupVariable( SymbolRegistry.NumberToString ).apply( env.lookupVariable( SymbolRegistry.N ).crossCons( Compound.nil ) , null, globals).crossCons( Compound.nil ) , null, globals );
		}

		/// <summary>
		/// Rule 2 repeats the rule 3 path with SingleMarker as the first check, labels 7, 6 and 8
		/// in call, and SingleValueMarker for the result.
		/// </summary>
		public Flowable MatchChainHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (( exp != Compound.nil))
			{
				return this.MatchChainElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr , env , globals ));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// As with rule 3, exactly two arguments are required in total.
		/// </summary>
		public Flowable MatchChainRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp != Compound.nil && exp.cdr == Compound.nil ))
			{
				return this.JoinChainResult(this.AddChainBinding(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Same three-way guard handling as JoinMatchResult; label 6 does the per-element
		/// filtering.
		/// </summary>
		public Flowable JoinChainResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable evalresult;

			if (( matchresult == KStream.theEmptyStream ))
			{
				return KStream.theEmptyStream;
			}

			evalresult = null;
			evalresult = this.ApplyChainMatcher(env.adjoin((Frame)( matchresult )), globals);

			if (( evalresult == KStream.theEmptyStream ))
			{
				evalresult = KStream.theEmptyStream;


			}
			else if (evalresult.isSingletonStream() )
			{
				if (( evalresult != Globals.FALSE ))
				{
					evalresult = matchresult;


				}
				else
				{
					evalresult = KStream.theEmptyStream;


				}
			}
			else
			{
				return evalresult.flatmap(new GenericInternalFunction(this, 6, matchresult ));

			}

			return evalresult;

		}

		/// <summary>
		/// Guard for rule 2 is the same IsNumber test on N.
		/// </summary>
		public Flowable ApplyChainMatcher(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolRegistry.IsNumber ).apply( env.lookupVariable( SymbolRegistry.N ).crossCons( Compound.nil ) , null, globals );
		}

		public Flowable AddChainBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding( SymbolRegistry.N , exp ));

			return cframe;

		}


		/// <summary>
		/// First check for rule 2 uses SingleMarker in place of DecimalMarker.
		/// </summary>
		public Flowable MatchChainElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.SingleMarker ) )!= null)
			{
				return this.EndOfChainFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndOfChainFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp == Compound.nil ))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Result for rule 2 wraps NumberToString of N with SingleValueMarker.
		/// </summary>
		public Flowable MatchChainAll(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolRegistry.SingleValueMarker ).apply( env.lookupVariable( SymbolRegistry.NumberToString ).apply( env.lookupVariable( SymbolRegistry.N ).crossCons( Compound.nil ) , null, globals).crossCons( Compound.nil ) , null, globals );
		}

		/// <summary>
		/// Rule 1 repeats the pattern with DoubleMarker, labels 4, 3 and 5, and DoubleValueMarker
		/// for the result.
		/// </summary>
		public Flowable MatchNestedHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (( exp != Compound.nil))
			{
				return this.MatchNestedElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr , env , globals ));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchNestedRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp != Compound.nil && exp.cdr == Compound.nil ))
			{
				return this.JoinNestedResult(this.AddNestedBinding(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Same guard handling; label 3 filters multi-valued guard results.
		/// </summary>
		public Flowable JoinNestedResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable evalresult;

			if (( matchresult == KStream.theEmptyStream ))
			{
				return KStream.theEmptyStream;
			}

			evalresult = null;
			evalresult = this.ApplyNestedMatcher(env.adjoin((Frame)( matchresult )), globals);

			if (( evalresult == KStream.theEmptyStream ))
			{
				evalresult = KStream.theEmptyStream;


			}
			else if (evalresult.isSingletonStream() )
			{
				if (( evalresult != Globals.FALSE ))
				{
					evalresult = matchresult;


				}
				else
				{
					evalresult = KStream.theEmptyStream;


				}
			}
			else
			{
				return evalresult.flatmap(new GenericInternalFunction(this, 3, matchresult ));

			}

			return evalresult;

		}

		public Flowable ApplyNestedMatcher(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolRegistry.IsNumber ).apply( env.lookupVariable( SymbolRegistry.N ).crossCons( Compound.nil ) , null, globals );
		}

		public Flowable AddNestedBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding( SymbolRegistry.N , exp ));

			return cframe;

		}


		/// <summary>
		/// First check for rule 1 uses DoubleMarker.
		/// </summary>
		public Flowable MatchNestedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.DoubleMarker ) )!= null)
			{
				return this.EndOfNestedFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndOfNestedFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp == Compound.nil ))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Result for rule 1 wraps NumberToString of N with DoubleValueMarker.
		/// </summary>
		public Flowable MatchNestedAll(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolRegistry.DoubleValueMarker ).apply( env.lookupVariable( SymbolRegistry.NumberToString ).apply( env.lookupVariable( SymbolRegistry.N ).crossCons( Compound.nil ) , null, globals).crossCons( Compound.nil ) , null, globals );
		}

		/// <summary>
		/// Rule 0 differs from the others: both arguments are structured, and the result is N
		/// itself.
		/// </summary>
		public Flowable MatchOptionalHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (( exp != Compound.nil))
			{
				return this.MatchOptionalItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr , env , globals ));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second argument is not bound directly but must itself pass the ParamMarker check.
		/// </summary>
		public Flowable MatchOptionalRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp != Compound.nil && exp.cdr == Compound.nil ))
			{
				return this.MatchOptionalElement(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// After the ParamMarker check, the inner parts go to MatchOptionalTail, which binds N.
		/// </summary>
		public Flowable MatchOptionalElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.ParamMarker ) )!= null)
			{
				return this.MatchOptionalTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The ParamMarker expression must hold exactly one part, and that part becomes N.
		/// </summary>
		public Flowable MatchOptionalTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp != Compound.nil && exp.cdr == Compound.nil ))
			{
				return this.JoinOptionalResult(this.AddOptionalBinding(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Same guard handling as the other rules, using SelectOptionalMatch and label 0.
		/// </summary>
		public Flowable JoinOptionalResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable evalresult;

			if (( matchresult == KStream.theEmptyStream ))
			{
				return KStream.theEmptyStream;
			}

			evalresult = null;
			evalresult = this.SelectOptionalMatch(env.adjoin((Frame)( matchresult )), globals);

			if (( evalresult == KStream.theEmptyStream ))
			{
				evalresult = KStream.theEmptyStream;


			}
			else if (evalresult.isSingletonStream() )
			{
				if (( evalresult != Globals.FALSE ))
				{
					evalresult = matchresult;


				}
				else
				{
					evalresult = KStream.theEmptyStream;


				}
			}
			else
			{
				return evalresult.flatmap(new GenericInternalFunction(this, 0, matchresult ));

			}

			return evalresult;

		}

		/// <summary>
		/// Short-circuits: if the head of IsInteger(N) is FALSE, the guard is FALSE; otherwise it
		/// is LessOrEqual applied to (N, CompoundCache.m18358).
		/// </summary>
		public Flowable SelectOptionalMatch(Environment env, Globals globals)
		{
			return ( env.lookupVariable( SymbolRegistry.IsInteger ).apply( env.lookupVariable( SymbolRegistry.N ).crossCons( Compound.nil ) , null, globals ).getHead() == Globals.FALSE ) ? Globals.FALSE : env.lookupVariable( SymbolRegistry.LessOrEqual ).apply( env.lookupVariable( SymbolRegistry.N ).crossCons( CompoundCache.m18358 .crossCons( Compound.nil )) , null, globals );
		}

		public Flowable AddOptionalBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding( SymbolRegistry.N , exp ));

			return cframe;

		}


		/// <summary>
		/// First check for rule 0 uses IdMarker and then requires a specific single part.
		/// </summary>
		public Flowable MatchOptionalItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression( exp , SymbolRegistry.IdMarker ) )!= null)
			{
				return this.EndOfOptionalFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndOfOptionalFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a single part that equalp the cached CompoundCache.m18368 expression;
			// zero or two parts fail.
			if (( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp( CompoundCache.m18368 )))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Result for rule 0: the value bound to N in the adjoined environment.
		/// </summary>
		public Flowable LookupCurrentEnvironment(Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolRegistry.N );
		}

		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction: label picks the step, state holds
		/// the values captured when that function was built, and arg is the current stream element.
		/// </summary>
		public override Flowable call(Int32 label, Object[] state, Sexp arg) 
		{
			Flowable result = null;
			switch (label)
			{
				case 11 :
				{
					// Labels 11, 8, 5 and 2 adjoin the matched frame to the closure's own env
					// field, store it in the static InternalFunction.addjoinresult, and read it
					// back straight away.
					InternalFunction.addjoinresult = env.adjoin((Frame)( arg.getHead()) );

					result = this.MatchAllElements(InternalFunction.addjoinresult, (Globals)state[ 0 ]);
					break;
				}

				case 10 :
				{
					// Label 10 state is (remaining arguments, environment, globals), and arg is
					// the frame produced by the first check.
					result = this.MatchSequenceRest((Compound)state[ 0 ], (Frame)( arg) , (Environment)state[ 1 ], (Globals)state[ 2 ]);
					break;
				}

				case 9 :
				{
					// Labels 9, 6, 3 and 0 share this filter: state[0] is the frame under test,
					// and arg is one guard value.
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[ 0 ];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}

				case 8 :
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)( arg.getHead()) );

					result = this.MatchChainAll(InternalFunction.addjoinresult, (Globals)state[ 0 ]);
					break;
				}

				case 7 :
				{
					result = this.MatchChainRest((Compound)state[ 0 ], (Frame)( arg) , (Environment)state[ 1 ], (Globals)state[ 2 ]);
					break;
				}

				case 6 :
				{
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[ 0 ];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}

				case 5 :
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)( arg.getHead()) );

					result = this.MatchNestedAll(InternalFunction.addjoinresult, (Globals)state[ 0 ]);
					break;
				}

				case 4 :
				{
					result = this.MatchNestedRest((Compound)state[ 0 ], (Frame)( arg) , (Environment)state[ 1 ], (Globals)state[ 2 ]);
					break;
				}

				case 3 :
				{
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[ 0 ];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}

				case 2 :
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)( arg.getHead()) );

					result = this.LookupCurrentEnvironment(InternalFunction.addjoinresult, (Globals)state[ 0 ]);
					break;
				}

				case 1 :
				{
					result = this.MatchOptionalRest((Compound)state[ 0 ], (Frame)( arg) , (Environment)state[ 1 ], (Globals)state[ 2 ]);
					break;
				}

				case 0 :
				{
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[ 0 ];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}

			}


			return result;
		}

		/// <summary>
		/// Selects the rule that apply runs: 3, 2, 1 or 0.
		/// </summary>
		public Int32 closureid = 0;

		/// <summary>
		/// globals is not stored; only cid and env are kept.
		/// </summary>
		public PatternMatchClosure3(Int32 cid, Environment env, Globals globals):base( env )
		{
			closureid = cid;
		}

		/// <summary>
		/// For each rule, outcomes holds the frames that matched; exp determines whether all of
		/// them or only the first is used.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result = null;
			Flowable outcomes = null;
			switch (closureid)
			{
				case 3 :
				{
					outcomes = this.MatchSequenceHead(args, env, globals);

					if (( outcomes != KStream.theEmptyStream ))
					{
						// With CallXOperator as exp, every matching frame is evaluated lazily
						// through the rule's label, so several matches give several results.
						if (( exp == SymbolRegistry.CallXOperator ))
						{
							return outcomes.flatmap(new GenericInternalFunction(this, 11, globals ));
						}

						// Otherwise only the first matching frame is evaluated, and the result is
						// computed at once.
						result = this.MatchAllElements(env.adjoin((Frame)( outcomes.getHead() )), globals);


					}
					break;
				}

				case 2 :
				{
					outcomes = this.MatchChainHead(args, env, globals);

					if (( outcomes != KStream.theEmptyStream ))
					{
						if (( exp == SymbolRegistry.CallXOperator ))
						{
							return outcomes.flatmap(new GenericInternalFunction(this, 8, globals ));
						}

						result = this.MatchChainAll(env.adjoin((Frame)( outcomes.getHead() )), globals);


					}
					break;
				}

				case 1 :
				{
					outcomes = this.MatchNestedHead(args, env, globals);

					if (( outcomes != KStream.theEmptyStream ))
					{
						if (( exp == SymbolRegistry.CallXOperator ))
						{
							return outcomes.flatmap(new GenericInternalFunction(this, 5, globals ));
						}

						result = this.MatchNestedAll(env.adjoin((Frame)( outcomes.getHead() )), globals);


					}
					break;
				}

				case 0 :
				{
					outcomes = this.MatchOptionalHead(args, env, globals);

					if (( outcomes != KStream.theEmptyStream ))
					{
						if (( exp == SymbolRegistry.CallXOperator ))
						{
							return outcomes.flatmap(new GenericInternalFunction(this, 2, globals ));
						}

						result = this.LookupCurrentEnvironment(env.adjoin((Frame)( outcomes.getHead() )), globals);


					}
					break;
				}

			}


			// An id other than 0–3 leaves outcomes null, so this fallback is skipped and null is
			// returned.
			if (( outcomes == KStream.theEmptyStream ))
			{
				if (( exp == SymbolRegistry.CallXOperator ))
				{
					result = KStream.theEmptyStream;


				}
				else if (exp is SymbolAtom )
				{
					// A non-matching call whose exp is a symbol returns that symbol unchanged.
					result = exp;


				}
				else
				{
					// Any other exp with no match raises OutOfTheLanguageException carrying exp.
					throw new OutOfTheLanguageException(exp);


				}
			}

			return result;
		}

		/// <summary>
		/// The copy keeps the rule id but binds to the given environment; null is passed for
		/// globals, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternMatchClosure3(closureid, env, null);
		}


	}
}
