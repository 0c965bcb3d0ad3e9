/*
 * Implements four query clauses behind one closure type, and apply picks one by closureid. Each
 * clause first matches its argument list against a nested pattern, which gives a Frame of bindings
 * or KStream.theEmptyStream. It then evaluates a body in env adjoined with that frame. Matches
 * with several solutions are chained through flatmap with GenericInternalFunction objects, which
 * re-enter call with a numeric label and a state array, so each label in call must keep the state
 * layout its creator passes.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
[System.Serializable]
public class QueryClosure3:ClosureAtom{
	/// <summary>
	/// Clause 3's pattern succeeds with an empty frame only when args holds exactly one element,
	/// whatever that element is. A nil list, or two or more elements, gives the empty stream.
	/// </summary>
	public Flowable EmptyArgFrame(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable ReturnFalse(Environment env, Globals globals) {
		return Globals.FALSE;
	}

	/// <summary>
	/// Clause 2 entry: requires exactly one argument and starts matching it with a fresh empty
	/// frame.
	/// </summary>
	public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			return MatchFunctor(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Checks exp against the z149757 functor. The cdr of the checked compound is treated as its
	/// argument list and handed on.
	/// </summary>
	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757)) != null) {
			return MatchRemainingArgs(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The first argument must match the operator pattern. Each frame that produces is then
	/// extended by label 5 in call, which binds the remaining arguments exp.cdr. An empty list
	/// fails.
	/// </summary>
	public Flowable MatchRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			Flowable matchresult = MatchOperatorHead(exp.car, cframe, env, globals);
			return matchresult.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable BindAllArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegment(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Binds SegmentKey to the whole remaining list as a SegmentAtom. exp may be nil here, since no
	/// check is made on it.
	/// </summary>
	public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding	(new Binding(SymbolCatalog.SegmentKey, new SegmentAtom(exp, Compound.nil)));
	}

	/// <summary>
	/// The argument must be an m49768 compound, and its arguments go to BindFirstTwoArgs.
	/// </summary>
	public Flowable MatchOperatorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null) {
			return BindFirstTwoArgs(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Needs exactly two arguments. The first is bound to z155461 without inspection, and the
	/// second must pass MatchLastArg. For example, (a (z149749 k)) with k equalp Keywords.z152801
	/// yields a frame with z155461 = a, while (a) or (a b c) fail.
	/// </summary>
	public Flowable BindFirstTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		bool cond = exp == Compound.nil;
		
		if (!cond) {
			cframe = cframe.addBinding	(new Binding(SymbolCatalog.z155461, exp.car));
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		cond = exp == Compound.nil || exp.cdr != Compound.nil;
		
		if (!cond) {
			return MatchLastArg(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchLastArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
			return CheckTrailingFrame(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Succeeds only when the list is exactly one element equalp to Keywords.z152801, and then
	/// returns the frame unchanged.
	/// </summary>
	public Flowable CheckTrailingFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil || !exp.car.equalp(Keywords.z152801)))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Body of clause 2: reads the value that BindFirstTwoArgs bound to z155461, through the
	/// adjoined environment.
	/// </summary>
	public Flowable LookupMatchBinding(Environment env, Globals globals) {
		return env.lookupVariable(SymbolCatalog.z155461);
	}

	/// <summary>
	/// Clause 1 binds the entire argument list, unmatched, to m50426. There is no failing branch in
	/// this pattern.
	/// </summary>
	public Flowable BindSingleSegment(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		return BindSegmentFrame(exp, exp, cframe, env, globals);
	}

	public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding	(new Binding(SymbolCatalog.m50426, new SegmentAtom(exp, Compound.nil)));
	}

	/// <summary>
	/// Body of clause 1 applies m51820's value to the two-element list (Keywords.m55454, value of
	/// z155455) and forces every solution. It then forces every solution of m55456's value. Both
	/// results are discarded before the m50426 segment is returned.
	/// </summary>
	public Flowable RunAndForceAll(Environment env, Globals globals) {
		env.lookupVariable(SymbolCatalog.m51820).apply(Keywords.m55454. crossCons(env.lookupVariable(SymbolCatalog.z155455).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		env.lookupVariable(SymbolCatalog.m55456).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.m50426);
	}

	/// <summary>
	/// Clause 0 entry: exactly one argument, which must be a z149757 compound.
	/// </summary>
	public Flowable MatchFirstOperand(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			return MatchOperandFunctor(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757)) != null) {
			return MatchOperandTail(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Solutions from the head match are extended by label 2, which binds the rest of the list to
	/// SegmentKey.
	/// </summary>
	public Flowable MatchOperandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			Flowable matchresult = MatchOperandHead(exp.car, cframe, env, globals);
			return matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable BindOperandSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindOperandFrame(exp, exp, cframe, env, globals);
	}

	public Flowable BindOperandFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding	(new Binding(SymbolCatalog.SegmentKey, new SegmentAtom(exp, Compound.nil)));
	}

	public Flowable MatchOperandHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null) {
			return MatchOperandRest(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Binds z150513 to the first argument and keeps the frame only if the test in
	/// ResolveMatchResult passes. Surviving frames then go to label 1, which requires the rest to
	/// be a single z149749 term.
	/// </summary>
	public Flowable MatchOperandRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		
		if (exp != Compound.nil) {
			Flowable matchresult = ResolveMatchResult(BindMatchOperand(exp.car, cframe, env, globals), env, globals);
			return matchresult.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			return MatchTermFunctor(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchTermFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
			return CheckTermFrame(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable CheckTermFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp == Compound.nil) || (exp.cdr != Compound.nil || !exp.car.equalp(Keywords.z152801)))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Filters a candidate frame by running RunMatchLookup in env extended with it. No results, or
	/// a lone Globals.FALSE, drops the frame, and a lone result of any other kind keeps it. With
	/// several results, label 0 yields the frame once per non-FALSE result, so results (x, FALSE,
	/// y) give the frame twice.
	/// </summary>
	public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals) {
		bool cond = matchresult != KStream.theEmptyStream;
		Flowable result;
		
		if (!cond) {
			return KStream.theEmptyStream;
		} else {
			result = null;
			result = RunMatchLookup(env.adjoin((Frame)matchresult), globals);
			cond = result != KStream.theEmptyStream;
			
			if (!cond) {
				result = KStream.theEmptyStream;
			} else {
				cond = result.isSingletonStream();
				
				if (!cond) {
					result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				} else {
					cond = result == Globals.FALSE;
					
					if (!cond) {
						result = matchresult;
					} else {
						result = KStream.theEmptyStream;
					}
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Calls the function bound to z155423 with a one-element list holding z150513's value, and
	/// passes null as apply's exp argument.
	/// </summary>
	public Flowable RunMatchLookup(Environment env, Globals globals) {
		return env.lookupVariable(SymbolCatalog.z155423).apply(env.lookupVariable(SymbolCatalog.z150513).crossCons(Compound.nil), null, globals);
	}

	public Flowable BindMatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding	(new Binding(SymbolCatalog.z150513, exp));
		return cframe;
	}

	public Flowable ReturnTrue(Environment env, Globals globals) {
		return Globals.TRUE;
	}

	/// <summary>
	/// Continuation dispatcher for GenericInternalFunction. Labels 1, 2 and 5 get a frame as arg
	/// and state (rest, env, globals). Labels 3, 4 and 6 get an element whose head is a frame, plus
	/// state (globals), and run a clause body in the closure's env. Label 0 gets one test result
	/// and state (frame).
	/// </summary>
	public override Flowable call(int label, Object [] state, Sexp arg) {
		Flowable result = null;
		switch (label) {
			case 6:
				// addjoinresult is a static field of InternalFunction, so every closure shares it
				// and each such call overwrites it. The value is used straight away.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = LookupMatchBinding(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 5:
				result = BindAllArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 4:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = RunAndForceAll(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 3:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 2:
				result = BindOperandSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 1:
				result = MatchFirstTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 0:
				// Reference comparison: only the Globals.FALSE object rejects, and any other
				// result passes the stored frame through.
				if (!(arg == Globals.FALSE)) {
					result = (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
				break;
		}
		return result;
	}

	/// <summary>
	/// Selects which of the four clauses apply runs (0 to 3), and getcopy carries it over.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is not stored, and getcopy passes null for it.
	/// </summary>
	public QueryClosure3(int cid, Environment env, Globals globals) :base(env) {
				closureid = cid;
	}

	/// <summary>
	/// Without EndMarker, only the first match frame, res.getHead(), feeds the body. With
	/// EndMarker, the body runs for every frame via labels 6, 4 and 3. Clause 3 has no EndMarker
	/// branch, so any single argument gives FALSE in both modes.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable results = null;
		Flowable res = null;
		switch (closureid) {
			case 3:
				res = EmptyArgFrame(args, env, globals);
				if (res != KStream.theEmptyStream) {
					results = ReturnFalse(env.adjoin((Frame)res.getHead()), globals);
				}
				break;
			case 2:
				res = MatchSingleArg(args, env, globals);
				
				if (res != KStream.theEmptyStream) {
					if (exp != SymbolCatalog.EndMarker) {
						results = LookupMatchBinding(env.adjoin((Frame)res.getHead()), globals);
					} else {
						results = res.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
					}
				}
				break;
			case 1:
				res = BindSingleSegment(args, env, globals);
				
				if (res != KStream.theEmptyStream) {
					if (exp != SymbolCatalog.EndMarker) {
						results = RunAndForceAll(env.adjoin((Frame)res.getHead()), globals);
					} else {
						results = res.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
					}
				}
				break;
			case 0:
				res = MatchFirstOperand(args, env, globals);
			

				if (res != KStream.theEmptyStream) {
					if (exp != SymbolCatalog.EndMarker) {
						results = ReturnTrue(env.adjoin((Frame)res.getHead()), globals);
					} else {
						results = res.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
				}
				break;
		}
		
		// Runs only after a failed match. With EndMarker there are no solutions, a SymbolAtom exp
		// is returned as it is, and anything else throws OutOfTheLanguageException.
		if (res == KStream.theEmptyStream) {
					if (exp == SymbolCatalog.EndMarker) {
						results = KStream.theEmptyStream;
					} else if (exp is SymbolAtom) {
						results = exp;
					} else {
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
				}

		return results;
	}

	/// <summary>
	/// Rebinds the same clause to another environment.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new QueryClosure3(closureid, env, null);
	}
}
}
