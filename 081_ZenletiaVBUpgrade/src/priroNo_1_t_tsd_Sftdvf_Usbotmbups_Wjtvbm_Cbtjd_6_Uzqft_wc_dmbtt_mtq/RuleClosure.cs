/*
 * Builds a rule form: a type constructor that recognises a list made of zero or more argument-less
 * marker forms followed by exactly one final element, and the closure methods that act on the
 * bound element. RuleConstructor.match walks the list, records the consumed markers in a segment
 * atom and binds the final element into a frame. On initialisation, execbody installs three
 * RuleClosure instances as methods, told apart by closureid. When called with no arguments, those
 * closures read the bound element from their environment and either resolve, query or return a
 * fixed atom. Pattern matching returns either a frame or KStream.theEmptyStream, and the empty
 * stream means the match failed.
 */
using Zenletia.Kablok.Runtime.evaluator;
using enviroments = Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using sexpr = Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
#pragma warning disable 109
#pragma warning disable 1591
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq {

/// <summary>
/// Closure whose body is chosen by closureid, so one class serves all three methods that execbody
/// installs.
/// </summary>
[Serializable]
public class RuleClosure : ClosureAtom {
	/// <summary>
	/// Ids 0, 1 and 2 select ReturnEmptyStream, QueryAll and EvaluateRule in apply; any other value
	/// makes apply return null when no argument is given.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// The globals parameter is not stored, which is why getcopy can pass null for it.
	/// </summary>
	public RuleClosure(int cid, enviroments.Environment env, Globals globals) : base(env) {
		closureid = cid;
	}

	/// <summary>
	/// A call with no arguments runs the selected body in a new frame adjoined to the closure's
	/// environment. A call with arguments marks resultType and falls through to the check after the
	/// switch.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable resultType = null;
		enviroments.Frame pFrame = null;
		switch (closureid) {
			case 2:
				if (args == Compound.nil) {
					pFrame = enviroments.PairFrame.nil;
					result = EvaluateRule(env.adjoin((enviroments.Frame)pFrame.getHead()), globals);
				} else {
					resultType = KStream.theEmptyStream;
				}
			break;
			case 1:
				if (args == Compound.nil) {
					pFrame = enviroments.PairFrame.nil;
					result = QueryAll(env.adjoin((enviroments.Frame)pFrame.getHead()), globals);
				} else {
					resultType = KStream.theEmptyStream;
				}
			break;
			case 0:
				if (args == Compound.nil) {
					pFrame = enviroments.PairFrame.nil;
					result = ReturnEmptyStream(env.adjoin((enviroments.Frame)pFrame.getHead()), globals);
				} else {
					resultType = KStream.theEmptyStream;
				}
			break;
		} // switch (closureid)
		// With arguments, the call yields the empty stream for the z174747 symbol, returns any
		// other symbol unchanged, and throws for a non-symbol expression.
		if (resultType == KStream.theEmptyStream) {
			if (exp == SymbolTable2.z174747) {
				result = KStream.theEmptyStream;
			} else {
				if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}
	/// <summary>
	/// The copy keeps closureid but binds to the given environment.
	/// </summary>
	public override ClosureAtom getcopy(enviroments.Environment env) {
		return new RuleClosure(closureid, env, null);

	}

	/// <summary>
	/// Continuation invoked by the flatmap in MatchInputList; state holds the remaining argument
	/// list, the environment and the globals, in that order.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		if (label == 0) {
			result = MatchSingleArg((Compound)state[0], (enviroments.Frame)arg, (enviroments.Environment)state[1], (Globals)state[2]);
		}
		return result;
	}

	/// <summary>
	/// Resolves the bound element, stores the result under m75336 and forces it. The next two
	/// forced calls run only for their effects, and the value of the last application is returned.
	/// </summary>
	public Flowable EvaluateRule(enviroments.Environment env, Globals globals) {
		((sexpr.Sexp)env.defineVariable(SymbolTable2.m75336, ResolveClause(env, globals))).forceAllSolutions();
		MUtils.the_sexecuting(SymbolTable2.z175331, env.lookupVariable(SymbolTable2.z175077)).apply(env.lookupVariable(SymbolTable2.m75332).apply(env.lookupVariable(SymbolTable2.m75322).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
		Flowable source = MUtils.the_sexecuting(SymbolTable2.z175353, env.lookupVariable(SymbolTable2.m75322));
		// The one-element list holding Globals.TRUE is built once and cached in a static field for
		// later calls.
		source.apply(VbAttributeAtoms.CompoundCache05 ?? (VbAttributeAtoms.CompoundCache05 = new Compound(Globals.TRUE, Compound.nil)), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolTable2.m75354).apply(env.lookupVariable(SymbolTable2.z175079).apply(env.lookupVariable(SymbolTable2.m75322).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Tries three shapes of the head of the element bound to m75322, and the first that matches
	/// wins.
	/// </summary>
	public Flowable ResolveClause(enviroments.Environment env, Globals globals) {
		Sexp exp = env.lookupVariable(SymbolTable2.m75322).getHead();
		Flowable frame = null;
		enviroments.Frame cFrame = enviroments.PairFrame.nil;
		// A one-argument m75108 form yields its argument directly.
		if ((frame = MatchHeadInput(exp, cFrame, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((enviroments.Frame)frame.getHead()); //Extend environment with the new enviroment created
			return env.lookupVariable(SymbolTable2.m74984); //Evaluate the body with the extended enviroment - If second line
		} else {
			// A z175351 form with two z175345 wrappers yields z174929 applied to the list (first,
			// DotSeparator, second).
			if ((frame = MatchInputs(exp, cFrame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((enviroments.Frame)frame.getHead()); //Extend environment with the new enviroment created
				return env.lookupVariable(SymbolTable2.z174929).apply(env.lookupVariable(SymbolTable2.m75342).crossCons(((Sexp)VbAttributeAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolTable2.m75346).crossCons(Compound.nil))), null, globals); //Evaluate the body with the extended enviroment - Else
			} else {
				// With no match, the whole bound element is returned.
				frame = enviroments.PairFrame.nil;
				env = env.adjoin((enviroments.Frame)frame.getHead()); //Extend environment with the new enviroment created
				return env.lookupVariable(SymbolTable2.m75322); //Evaluate the body with the extended enviroment - Else and no match
			}
		}
	}
	/// <summary>
	/// Only a z175351 form gets its argument list matched; anything else fails.
	/// </summary>
	public Flowable MatchInputs(Sexp exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z175351)) != null) {
			return MatchInputList(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// For (z175351 (z175345 a) (z175345 b)), the first argument binds m75342 to a. Then the
	/// continuation requires the rest to be exactly one form, which binds m75346 to b. An empty
	/// argument list fails.
	/// </summary>
	public Flowable MatchInputList(Compound exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if (exp != Compound.nil) {
			return MatchFirstInput(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The remaining list must hold exactly one element, so two or three arguments in total both
	/// fail.
	/// </summary>
	public Flowable MatchSingleArg(Compound exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if (exp == Compound.nil || exp.cdr != Compound.nil) {
			return KStream.theEmptyStream;
		} else {
			return MatchSingleArgForm(exp.car, cframe, env, globals);
		}
	}
	public Flowable MatchSingleArgForm(Sexp exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z175345)) != null) {
			return BindSingleArg(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The wrapper must have exactly one argument, which is then bound to m75346 in a new frame.
	/// </summary>
	public Flowable BindSingleArg(Compound exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if (exp == Compound.nil || exp.cdr != Compound.nil) {
			return KStream.theEmptyStream;
		} else {
			cframe = cframe.addBinding(new enviroments.Binding(SymbolTable2.m75346, exp.car));
			return cframe;
		}
	}
	public Flowable MatchFirstInput(Sexp exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z175345)) != null) {
			return BindFirstInput(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same single-argument rule as BindSingleArg, but the argument is bound to m75342.
	/// </summary>
	public Flowable BindFirstInput(Compound exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if (exp == Compound.nil || exp.cdr != Compound.nil) {
			return KStream.theEmptyStream;
		} else {
			cframe = cframe.addBinding(new enviroments.Binding(SymbolTable2.m75342, exp.car));
			return cframe;
		}
	}
	public Flowable MatchHeadInput(Sexp exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m75108)) != null) {
			return BindHeadInput(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same single-argument rule, binding m74984, which ResolveClause then reads back.
	/// </summary>
	public Flowable BindHeadInput(Compound exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if (exp == Compound.nil || exp.cdr != Compound.nil) {
			return KStream.theEmptyStream;
		} else {
			cframe = cframe.addBinding(new enviroments.Binding(SymbolTable2.m74984, exp.car));
			return cframe;
		}
	}
	/// <summary>
	/// Runs the same forced side-effect call as EvaluateRule, then returns z175333 applied to the
	/// bound element.
	/// </summary>
	public Flowable QueryAll(enviroments.Environment env, Globals globals) {
		MUtils.the_sexecuting(SymbolTable2.z175331, env.lookupVariable(SymbolTable2.z175077)).apply(env.lookupVariable(SymbolTable2.m75332).apply(env.lookupVariable(SymbolTable2.m75322).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolTable2.z175333).apply(env.lookupVariable(SymbolTable2.m75322).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// The environment is ignored, and the shared EmptyString atom is returned.
	/// </summary>
	public Flowable ReturnEmptyStream(enviroments.Environment env, Globals globals) {
		return VbAttributeAtoms.EmptyString;
	}
} // class RuleClosure

/// <summary>
/// Type constructor named m75092 whose instances carry type z174757.
/// </summary>
[Serializable]
public class RuleConstructor : TypeConstructor {

	/// <summary>
	/// Binds the functor to a new constructor, which also binds itself under z174757 in the same
	/// environment.
	/// </summary>
	public static Flowable DefineRuleForm(SymbolAtom functor, enviroments.Environment env, Globals globals) {
		return env.defineVariable(functor, new RuleConstructor(env, globals)); //Create local type constructor
	}

	public RuleConstructor(enviroments.Environment e, Globals g) : base(SymbolTable2.m75092) {
		this.env = e;
		this.globals = g;
		this.type = SymbolTable2.z174757;
		e.defineVariable(SymbolTable2.z174757, this); //Register symbol
	}
	/// <summary>
	/// The IsInitialized guard keeps repeated execution from redefining the three methods.
	/// </summary>
	public override void execbody(enviroments.Environment env, Globals globals) { //This is the closure creation part.
		if (!env.IsInitialized()) {
			env.defineMethod(SymbolTable2.z174985, new RuleClosure(0, env, globals));
			env.defineMethod(SymbolTable2.z175329, new RuleClosure(1, env, globals));
			env.defineMethod(SymbolTable2.z174991, new RuleClosure(2, env, globals));
		}
	}

	/// <summary>
	/// Matching starts from an empty frame, with the whole list as both the segment start and the
	/// cursor.
	/// </summary>
	public override Flowable match(Compound exp, enviroments.Environment env, Globals globals) {
		enviroments.Frame frame = enviroments.PairFrame.nil;
		return MatchClauses(exp, exp, frame, env, globals);
	}

	/// <summary>
	/// For ((z175321) (z175321) X), the loop consumes both markers, moves the segment end to (X),
	/// and BindOutputSymbol binds m75322 to X. The match is greedy: if X is itself (z175321), the
	/// loop consumes it too and then fails on the empty remainder.
	/// </summary>
	public Flowable MatchClauses(Compound exp, Compound iseg, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		Flowable frame = null;
		enviroments.Frame frameHolder = cframe;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		// The segment is bound before the loop, and setEnd later changes that same object, so the
		// binding reflects every consumed marker. frameHolder keeps the frame without this binding
		// for clause matching.
		cframe = cframe.addBinding(new enviroments.Binding(SymbolTable2.z175325, segment));
		while (exp != Compound.nil) {
			if ((frame = MatchClause(exp.car, frameHolder, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				// A single result keeps the loop going. Several results are resumed per frame
				// through call, and each resumption starts a new segment at iseg.
				if (frame.isSingletonStream()) {
					frameHolder = (enviroments.Frame)frame.getHead();
				} else {
					return frame.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
				}
				segment.setEnd(exp);
			} else {
				// The first non-marker element ends the scan; the output binding goes into cframe,
				// which carries the segment binding.
				return BindOutputSymbol(exp, cframe, env, globals);
			}
		} //while
		return BindOutputSymbol(exp, cframe, env, globals);
	}
	public Flowable MatchClause(Sexp exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		return MatchBodyForm(exp, cframe, env, globals);
	}
	/// <summary>
	/// Succeeds only when exactly one element remains, binding it to m75322.
	/// </summary>
	public Flowable BindOutputSymbol(Compound exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if (exp == Compound.nil || exp.cdr != Compound.nil) {
			return KStream.theEmptyStream;
		} else {
			cframe = cframe.addBinding(new enviroments.Binding(SymbolTable2.m75322, exp.car));
			return cframe;
		}
	}
	/// <summary>
	/// Only a z175321 form with no arguments counts as a marker clause.
	/// </summary>
	public Flowable MatchBodyForm(Sexp exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z175321)) != null) {
			return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchEmptyTail(Compound exp, enviroments.Frame cframe, enviroments.Environment env, Globals globals) {
		if (exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Continuation for the flatmap in MatchClauses; state holds the remaining list, segment start,
	/// environment and globals.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		if (label == 0) {
			result = MatchClauses((Compound)state[0], (Compound)state[1], (enviroments.Frame)arg, (enviroments.Environment)state[2], (Globals)state[3]);
		}
		return result;
	}
} // class RuleConstructor
} // namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq
