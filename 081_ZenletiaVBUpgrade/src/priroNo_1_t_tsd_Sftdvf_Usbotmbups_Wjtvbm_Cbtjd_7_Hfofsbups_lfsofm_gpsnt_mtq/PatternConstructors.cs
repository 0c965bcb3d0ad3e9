/*
 * Defines three pattern-matching type constructors and two closures on the Kablok runtime.
 * Register binds each constructor under a functor symbol, and constructing it also binds its type
 * symbol to itself. On execbody it installs a closure as the method named by Symbols.z110531, once
 * per uninitialized environment. match returns a frame on success and KStream.theEmptyStream on
 * failure: the nil-style constructors accept only the empty compound, while
 * ThreePartPatternConstructor binds three typed leading items and two trailing runs that
 * RuleBodyClosure.EvaluateRule later reads.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq {

/// <summary>
/// Matches only the empty compound; its installed method is a DefaultRuleClosure with id 0, and
/// EmptyPatternConstructor differs from it only in its base symbol and installed closure.
/// </summary>
[global::System.Serializable]
public class NilPatternConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
	
	/// <summary>
	/// Creates the constructor and binds it to functor in env, returning what defineVariable
	/// returns; the constructor call itself also binds Symbols.m10524, so one registration defines
	/// two variables.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.defineVariable(functor, new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq.NilPatternConstructor(env, globals));
	}
	/// <summary>
	/// The IsInitialized guard means repeated execbody calls install the method under
	/// Symbols.z110531 only on the first run in a given environment.
	/// </summary>
	public override void execbody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!env.IsInitialized()) {
			env.defineMethod(Symbols.z110531, new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq.DefaultRuleClosure(0, env, globals));
		}
	}
	/// <summary>
	/// Succeeds with the empty frame PairFrame.nil, carrying no bindings, exactly when exp is
	/// Compound.nil; any other compound gives the empty stream. For example, an empty argument list
	/// matches and a one-item list does not.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame _tempvar0 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			return _tempvar0;
		}
		return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Passes Symbols.m10566 to the base and records env and globals on the instance; type and the
	/// variable defined here both use Symbols.m10524.
	/// </summary>
	public NilPatternConstructor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Symbols.m10566) {
		env = e;
		globals = g;
		type = Symbols.m10524;
		e.defineVariable(Symbols.m10524, this);
	}
}


/// <summary>
/// Closure whose case 0 yields FormStateAtoms.MulticastKeyword for an empty argument list;
/// closureid selects the case in apply and is carried over by getcopy.
/// </summary>
[global::System.Serializable]
public class ConstantResultClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	public int closureid = 0;
	
	public ConstantResultClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Case 0 succeeds only for an empty args list, evaluating ResolveDefault in env adjoined with
	/// the head of the empty frame. Any other args leaves b as the empty stream, which sends
	/// control to the fallback below.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
		switch (closureid) {
		case 0:
			if (args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				b = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				a = this.ResolveDefault(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
			} else {
				b = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		}
		// Fallback when no case matched: exp equal to Symbols.z110457 yields the empty stream, any
		// other SymbolAtom is returned unchanged, and anything else raises
		// OutOfTheLanguageException.
		if (b == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			if (exp == Symbols.z110457) {
				a = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
				a = exp;
			} else {
				throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return a;
	}
	/// <summary>
	/// Returns the same atom whatever env and globals are, so the adjoined environment built in
	/// apply does not change the result.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveDefault(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return FormStateAtoms.MulticastKeyword;
	}
	/// <summary>
	/// A copy keeps the same closureid but is bound to the given environment; globals is passed as
	/// null, and the constructor does not forward it to the base in any case.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq.ConstantResultClosure(closureid, env, null);
	}
}


/// <summary>
/// Same matching rule as NilPatternConstructor, built under Symbols.m10554 and installing a
/// ConstantResultClosure as its method.
/// </summary>
[global::System.Serializable]
public class EmptyPatternConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
	
	public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.defineVariable(functor, new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq.EmptyPatternConstructor(env, globals));
	}
	/// <summary>
	/// Installs ConstantResultClosure case 0, so this method returns
	/// FormStateAtoms.MulticastKeyword when applied to an empty argument list.
	/// </summary>
	public override void execbody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!env.IsInitialized()) {
			env.defineMethod(Symbols.z110531, new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq.ConstantResultClosure(0, env, globals));
		}
	}
	/// <summary>
	/// Same test as NilPatternConstructor.match: the empty compound gives PairFrame.nil, anything
	/// else the empty stream.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame _tempvar0 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			return _tempvar0;
		}
		return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Also binds Symbols.m10524 to this instance, the same symbol NilPatternConstructor binds, so
	/// both constructors define it.
	/// </summary>
	public EmptyPatternConstructor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Symbols.m10554) {
		env = e;
		globals = g;
		type = Symbols.m10524;
		e.defineVariable(Symbols.m10524, this);
	}
}


/// <summary>
/// Closure whose case 0 builds a result from the symbols that ThreePartPatternConstructor.match
/// binds; apply and getcopy follow the same pattern as ConstantResultClosure.
/// </summary>
[global::System.Serializable]
public class RuleBodyClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	public int closureid = 0;
	
	public RuleBodyClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
		switch (closureid) {
		case 0:
			// With an empty args list the rule is evaluated in env extended by the empty frame, so
			// every lookupVariable in EvaluateRule resolves through the closure's own environment.
			if (args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				b = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				a = this.EvaluateRule(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
			} else {
				b = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			break;
		}
		// Non-empty args fall through to the same symbol fallback as ConstantResultClosure.apply.
		if (b == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			if (exp == Symbols.z110457) {
				a = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
				a = exp;
			} else {
				throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return a;
	}
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Applies the value of Symbols.m10534 to the list (FormStateAtoms.ProcessingMethodMessage,
		// value of Symbols.m10506); forceAllSolutions drives that whole stream so its work is done
		// before the result is built, and its value is discarded.
		env.lookupVariable(Symbols.m10534).apply(FormStateAtoms.ProcessingMethodMessage.crossCons(env.lookupVariable(Symbols.m10506).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
		// The argument to Symbols.m10538 nests, in order: z110539 applied to the z110527 value,
		// then z110539 of m10510, the raw m10506 value, z110539 of m10514, then z110539 of m10530
		// joined with a Semicolon list. The parts bound by ThreePartPatternConstructor.match thus
		// appear reordered, trailing run first and middle run last before Semicolon. That m10538
		// result is placed after TildePercent and passed to Symbols.m10536, whose result is
		// returned.
		return env.lookupVariable(Symbols.m10536).apply(FormStateAtoms.TildePercent.crossCons(env.lookupVariable(Symbols.m10538).apply(env.lookupVariable(Symbols.z110539).apply(env.lookupVariable(Symbols.z110527).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(Symbols.z110539).apply(env.lookupVariable(Symbols.m10510).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.m10506).crossCons(env.lookupVariable(Symbols.z110539).apply(env.lookupVariable(Symbols.m10514).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z110539).apply(env.lookupVariable(Symbols.m10530).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(FormStateAtoms.Semicolon.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Copies keep closureid and bind the given environment, which is where EvaluateRule's lookups
	/// are resolved.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq.RuleBodyClosure(closureid, env, null);
	}
}


/// <summary>
/// Matches three typed leading items followed by two typed runs, binding each piece in a frame; its
/// method is RuleBodyClosure case 0, which reads those bindings.
/// </summary>
[global::System.Serializable]
public class ThreePartPatternConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
	
	/// <summary>
	/// As in the other constructors, binds functor to a new instance, whose constructor also binds
	/// Symbols.m11088.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.defineVariable(functor, new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq.ThreePartPatternConstructor(env, globals));
	}
	public override void execbody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!env.IsInitialized()) {
			env.defineMethod(Symbols.z110531, new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq.RuleBodyClosure(0, env, globals));
		}
	}
	/// <summary>
	/// The first three elements must pass AMHelper.isType against Symbols.m10508, m10512 and m10516
	/// and are bound to m10506, m10510 and m10514. A list shorter than three, or any failed test,
	/// returns the empty stream at once.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		{
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if (global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.m10508, exp.car, env, globals)) {
					frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m10506, exp.car));
					exp = exp.cdr;
				} else {
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		{
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if (global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.m10512, exp.car, env, globals)) {
					frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m10510, exp.car));
					exp = exp.cdr;
				} else {
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		{
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if (global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.m10516, exp.car, env, globals)) {
					frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m10514, exp.car));
					exp = exp.cdr;
				} else {
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		// The rest of the list is both the current position and the start of the next run.
		// Example: for (x y z p q r) with x, y and z passing, MatchSegment receives (p q r) with
		// frame {m10506=x, m10510=y, m10514=z}.
		return MatchSegment(exp, exp, frame, env, globals);
	}
	/// <summary>
	/// Binds Symbols.m10530 to a SegmentAtom from iseg to the current exp, then consumes leading
	/// elements that pass MatchHeadType. The run is greedy: the first failing element, or the end
	/// of the list, hands the rest to FinishMatch, and no shorter run is tried here.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		// tail is the frame handed to each element test; the frame passed on to FinishMatch is
		// cframe, the one that carries the segment binding.
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame tail = cframe;
		global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _tempvar0 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m10530, _tempvar0));
		while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			if ((result = MatchHeadType(exp.car, tail, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				exp = exp.cdr;
				if (result.isSingletonStream()) {
					tail = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				} else {
					// A multi-frame result is continued per frame through call label 1, which
					// re-enters MatchSegment with the stored iseg so the rebuilt segment still
					// starts where this one did.
					return result.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
				}
			} else {
				return FinishMatch(exp, cframe, env, globals);
			}
			// Moving the end past each consumed element keeps the bound segment equal to the
			// elements accepted so far; a failure on the first element leaves it empty.
			_tempvar0.setEnd(exp);
		}
		return FinishMatch(exp, cframe, env, globals);
	}
	/// <summary>
	/// Tests one element against Symbols.m10520 and, on success, passes the frame through
	/// unchanged, adding no binding.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.m10520, exp, env, globals)) {
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Starts the trailing run at the first element the middle run rejected.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return MatchRemainder(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same greedy loop as MatchSegment, binding Symbols.z110527 to the run of elements passing
	/// Symbols.m10524 and ending in CheckEnd; continuations resume through call label 0.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame tail = cframe;
		global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _tempvar0 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z110527, _tempvar0));
		while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			if ((result = MatchFirstType(exp.car, tail, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				exp = exp.cdr;
				if (result.isSingletonStream()) {
					tail = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				} else {
					return result.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
				}
			} else {
				// An element rejected here stays unconsumed, so CheckEnd fails the match.
				return CheckEnd(exp, cframe, env, globals);
			}
			_tempvar0.setEnd(exp);
		}
		return CheckEnd(exp, cframe, env, globals);
	}
	/// <summary>
	/// Tests one element against Symbols.m10524 and returns the frame unchanged on success.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.m10524, exp, env, globals)) {
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Succeeds only if the whole list was consumed. Example: (p q r) with p and q passing m10520
	/// and r failing it but passing m10524 gives m10530=(p q), z110527=(r) and the frame; if r
	/// passed neither test, r is left over and the empty stream is returned.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEnd(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			return cframe;
		}
		return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Continuation entry for flatmap: state holds exp, iseg, env and globals in that order, and
	/// arg is one frame of the multi-frame result. Label 1 resumes MatchSegment, label 0 resumes
	/// MatchRemainder, and any other label returns null.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable _tempvar0 = null;
		switch (label) {
		case 1:
			_tempvar0 = this.MatchSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			break;
		case 0:
			_tempvar0 = this.MatchRemainder((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			break;
		default:
			break;
		}
		return _tempvar0;
	}
	/// <summary>
	/// Unlike the other two constructors, uses Symbols.m11088 both as type and as the variable
	/// bound to this instance, with Symbols.m10542 as the base symbol.
	/// </summary>
	public ThreePartPatternConstructor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Symbols.m10542) {
		env = e;
		globals = g;
		type = Symbols.m11088;
		e.defineVariable(Symbols.m11088, this);
	}
}

}
