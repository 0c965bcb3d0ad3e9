/*
 * Implements a rule closure with four clauses, chosen by closureid. Each clause accepts a
 * one-element argument list, matches that element against TRUE or FALSE, and then evaluates a body
 * in the closure's environment extended by the match frame. A match yields either a frame or
 * KStream.theEmptyStream, and the Continue helpers add a guard that the variable bound to
 * KeywordSymbols.GenerateCsharp is not Globals.FALSE. Bodies look up a variable and apply it to a
 * constant argument list built lazily in SexpressionConstants. When exp is
 * KeywordSymbols.CallXOperator, results over several frames or guard values are gathered by
 * flatmap, which calls back into call with a label naming the pending step and its captured state.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {
	[Serializable]
	public class JoinClosure : ClosureAtom {
		/// <summary>
		/// Only cid and env are kept: env goes to the base constructor and is read later as the
		/// inherited env field in apply and call.
		/// </summary>
		public JoinClosure(int cid, Environment env, Globals globals)
			: base(env) {
			closureid = cid;
		}// end of constructor
		
		
		public Flowable EvaluateFirstMatch(Compound exp, Environment env, Globals globals) {
			Frame TMP3 = PairFrame.nil;
			// Requires a list of exactly one element, so (TRUE) matches with the empty frame
			// PairFrame.nil, while () or (TRUE x) fail with the empty stream before the element is
			// inspected.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return ContinueWithMatch(CheckTrueFrame(exp.car, TMP3, env, globals), env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}// end of function: EvaluateFirstMatch
		
		public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals) {
			Flowable TMP4;
			bool TMP5 = matchresult != KStream.theEmptyStream;
			if (!TMP5) {
				return KStream.theEmptyStream;
			} else {
				TMP4 = null;
				// The guard is looked up in env extended by the match frame, so the guard is only
				// consulted after the TRUE match succeeds.
				TMP4 = LookupBaseRule(env.adjoin((Frame)matchresult), globals);
				TMP5 = TMP4 != KStream.theEmptyStream;
				if (!TMP5) {
					TMP4 = KStream.theEmptyStream;
				} else {
					// A singleton lookup result is compared by reference with Globals.FALSE: any
					// other value passes matchresult through unchanged, FALSE drops it.
					TMP5 = !TMP4.isSingletonStream();
					if (!TMP5) {
						TMP5 = TMP4 != Globals.FALSE;
						if (TMP5) {
							TMP4 = matchresult;
						} else {
							TMP4 = KStream.theEmptyStream;
						}
					} else {
						// With several guard values, flatmap runs call with label 2 on each,
						// carrying matchresult in the state array, so the match result appears
						// once per non-FALSE value.
						TMP4 = TMP4.flatmap((InternalFunction) new GenericInternalFunction(this, 2, new object[] { matchresult }));
					}
				}
				return TMP4;
			}
		}// end of function: ContinueWithMatch
		
		public Flowable LookupBaseRule(Environment env, Globals globals) {
			return env.lookupVariable(KeywordSymbols.GenerateCsharp);
		}// end of function: LookupBaseRule
		
		/// <summary>
		/// Uses equalp, so any value equal to Globals.TRUE matches; the incoming frame is returned
		/// unchanged as the match.
		/// </summary>
		public Flowable CheckTrueFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp.equalp(Globals.TRUE) == false) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}// end of function: CheckTrueFrame
		
		public Flowable ApplyCachedRules(Environment env, Globals globals) {
			Flowable TMP6 = env.lookupVariable(KeywordSymbols.UserTypeType);
			// The argument list (NullableDoubleType) is built on first use and kept in a static
			// field shared with ApplyCachedRulesAlt, so both apply the same Compound.
			if (SexpressionConstants.CachedCompound06 == null) {
				SexpressionConstants.CachedCompound06 = new Compound(SexpressionConstants.NullableDoubleType, Compound.nil);
			}
			return TMP6.apply(SexpressionConstants.CachedCompound06, null, globals);
		}// end of function: ApplyCachedRules
		
		/// <summary>
		/// Unlike EvaluateFirstMatch, the TRUE test is inline and no guard variable is consulted.
		/// </summary>
		public Flowable MatchTrueClause(Compound exp, Environment env, Globals globals) {
			Frame TMP7 = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Globals.TRUE)) {
				return TMP7;
			} else {
				return KStream.theEmptyStream;
			}
		}// end of function: MatchTrueClause
		
		public Flowable ApplyInverseRules(Environment env, Globals globals) {
			Flowable TMP8 = env.lookupVariable(KeywordSymbols.UserTypeType);
			if (SexpressionConstants.CachedCompound07 == null) {
				SexpressionConstants.CachedCompound07 = new Compound(SexpressionConstants.NullableDoubleVbType, Compound.nil);
			}
			return TMP8.apply(SexpressionConstants.CachedCompound07, null, globals);
		}// end of function: ApplyInverseRules
		
		/// <summary>
		/// Mirror of MatchTrueClause that accepts only a single element equal to Globals.FALSE.
		/// </summary>
		public Flowable MatchFalseClause(Compound exp, Environment env, Globals globals) {
			Frame TMP9 = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Globals.FALSE)) {
				return TMP9;
			} else {
				return KStream.theEmptyStream;
			}
		}// end of function: MatchFalseClause
		
		/// <summary>
		/// Applies the DoubleType binding to an empty argument list, passing null as exp.
		/// </summary>
		public Flowable ApplyAltRules(Environment env, Globals globals) {
			return env.lookupVariable(KeywordSymbols.DoubleType).apply(Compound.nil, null, globals);
		}// end of function: ApplyAltRules
		
		/// <summary>
		/// Same steps as EvaluateFirstMatch, but continues through the Alt helpers and flatmap
		/// label 0, so clause 0 behaves like clause 3.
		/// </summary>
		public Flowable MatchLeadingClause(Compound exp, Environment env, Globals globals) {
			Frame TMP11 = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return ContinueWithResult(CheckTrueFrameAlt(exp.car, TMP11, env, globals), env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}// end of function: MatchLeadingClause
		
		public Flowable ContinueWithResult(Flowable matchresult, Environment env, Globals globals) {
			Flowable TMP12;
			bool TMP13 = matchresult != KStream.theEmptyStream;
			if (!TMP13) {
				return KStream.theEmptyStream;
			} else {
				TMP12 = null;
				TMP12 = LookupBaseRuleAlt(env.adjoin((Frame)matchresult), globals);
				TMP13 = TMP12 != KStream.theEmptyStream;
				if (!TMP13) {
					TMP12 = KStream.theEmptyStream;
				} else {
					TMP13 = !TMP12.isSingletonStream();
					if (!TMP13) {
						TMP13 = TMP12 != Globals.FALSE;
						if (TMP13) {
							TMP12 = matchresult;
						} else {
							TMP12 = KStream.theEmptyStream;
						}
					} else {
						TMP12 = TMP12.flatmap((InternalFunction) new GenericInternalFunction(this, 0, new object[] { matchresult }));
					}
				}
				return TMP12;
			}
		}// end of function: ContinueWithResult
		
		public Flowable LookupBaseRuleAlt(Environment env, Globals globals) {
			return env.lookupVariable(KeywordSymbols.GenerateCsharp);
		}// end of function: LookupBaseRuleAlt
		
		public Flowable CheckTrueFrameAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp.equalp(Globals.TRUE) == false) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}// end of function: CheckTrueFrameAlt
		
		public Flowable ApplyCachedRulesAlt(Environment env, Globals globals) {
			Flowable TMP14 = env.lookupVariable(KeywordSymbols.UserTypeType);
			if (SexpressionConstants.CachedCompound06 == null) {
				SexpressionConstants.CachedCompound06 = new Compound(SexpressionConstants.NullableDoubleType, Compound.nil);
			}
			return TMP14.apply(SexpressionConstants.CachedCompound06, null, globals);
		}// end of function: ApplyCachedRulesAlt
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction: label selects the step, and state holds
		/// what was captured when flatmap was set up.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			bool TMP17;
			switch (label) {
				// Labels 3 and 1 receive a match frame as arg's head, extend the closure's env
				// with it, store that in the static InternalFunction.addjoinresult, then run the
				// body with the Globals saved in state[0].
				case 3  : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				  result = ApplyCachedRules(InternalFunction.addjoinresult, (Globals)state[0]); 
				  break;
				// Labels 2 and 0 receive one guard value: non-FALSE yields the saved match result,
				// and FALSE yields the empty stream.
				case 2  : TMP17 = arg != Globals.FALSE;
				  if (TMP17) {
					  result = (Flowable)state[0];
				  } else {
					  return KStream.theEmptyStream;
				  }
				  break;
				case 1  : InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				  result = ApplyCachedRulesAlt(InternalFunction.addjoinresult, (Globals)state[0]); 
				  break;
				case 0  : TMP17 = arg != Globals.FALSE;
				  if (TMP17) {
					  result = (Flowable)state[0];
				  } else {
					  return KStream.theEmptyStream;
				  }
				  break;
			}
			return result;
		}// end of function: call
		
		/// <summary>
		/// exp is either KeywordSymbols.CallXOperator, which asks for every result as a stream, or
		/// a value handed back when the clause does not match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable TMP18 = null;
			Flowable TMP19 = null;
			bool TMP20;
			switch (closureid) {
				case 3  : TMP19 = EvaluateFirstMatch(args, env, globals);
				  TMP20 = TMP19 != KStream.theEmptyStream;
				  if (TMP20) {
					  // Outside a CallXOperator call only the first frame of the match is used;
					  // otherwise flatmap with label 3 runs the body once per frame.
					  TMP20 = exp != KeywordSymbols.CallXOperator;
					  if (TMP20) {
						  TMP18 = ApplyCachedRules(env.adjoin((Frame)TMP19.getHead()), globals);
					  } else {
						  TMP18 = TMP19.flatmap((InternalFunction) new GenericInternalFunction(this, 3, new object[] { globals }));
					  }
				  } break;
				// Clause 2 has no guard, so a single TRUE argument goes straight to the body
				// applying UserTypeType to (NullableDoubleVbType).
				case 2  : TMP19 = MatchTrueClause(args, env, globals);
				  TMP20 = TMP19 != KStream.theEmptyStream;
				  if (TMP20) {
					  TMP18 = ApplyInverseRules(env.adjoin((Frame)TMP19.getHead()), globals);
				  } break;
				case 1  : TMP19 = MatchFalseClause(args, env, globals);
				  TMP20 = TMP19 != KStream.theEmptyStream;
				  if (TMP20) {
					  TMP18 = ApplyAltRules(env.adjoin((Frame)TMP19.getHead()), globals);
				  } break;
				case 0  : TMP19 = MatchLeadingClause(args, env, globals);
				  TMP20 = TMP19 != KStream.theEmptyStream;
				  if (TMP20) {
					  TMP20 = exp != KeywordSymbols.CallXOperator;
					  if (TMP20) {
						  TMP18 = ApplyCachedRulesAlt(env.adjoin((Frame)TMP19.getHead()), globals);
					  } else {
						  TMP18 = TMP19.flatmap((InternalFunction) new GenericInternalFunction(this, 1, new object[] { globals }));
					  }
				  } break;
			}
			
			// On no match, a CallXOperator call gets the empty stream instead of an error.
			TMP20 = TMP19 != KStream.theEmptyStream;
			if (!TMP20) {
				TMP20 = exp != KeywordSymbols.CallXOperator;
				if (!TMP20) {
					TMP18 = KStream.theEmptyStream;
				} else {
					// A symbol exp is returned unchanged as the fallback; any other exp raises
					// OutOfTheLanguageException carrying exp.
					TMP20 = exp is SymbolAtom;
					if (TMP20) {
						TMP18 = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return TMP18;
		} //end of apply
		
		/// <summary>
		/// The copy keeps closureid but binds the given env, so the same clause runs against a
		/// different environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new JoinClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Selects the clause run by apply: 3 and 0 are guarded TRUE matches, 2 is the unguarded
		/// TRUE match, and 1 is the FALSE match.
		/// </summary>
		public int closureid = 0;
	}// end of class JoinClosure
}
