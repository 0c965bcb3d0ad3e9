/*
 * Rewrites an argument list whose first item is a cast form (functor CastAsOperator or
 * CastOperator) into a CallOperator or ValInArrayOperator form that wraps that cast in a
 * ParenOperator form and keeps the remaining arguments after it. The closureid given at
 * construction picks one of four rule variants, and apply runs that variant's match chain, then
 * its builder. Each match chain starts from an empty frame, binds CastElems to the cast's
 * operands, and then binds Rest to the arguments after the first. The builder runs in the
 * closure's environment extended by the resulting frame. Steps are resumed through
 * GenericInternalFunction objects that call back into call with a numeric label, so each label
 * created in a Match or apply method must keep its case in call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {

/// <summary>
/// Closure whose closureid (3 CallCastAs, 2 CallCast, 1 ValInArrayCastAs, 0 ValInArrayCast) fixes
/// which cast functor is required and which outer operator is built.
/// </summary>
[System.SerializableAttribute()]
public class IndexedBuiltin : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	
	/// <summary>
	/// Matches the CallCastAs pattern against the whole argument list and returns a stream of
	/// frames, or theEmptyStream when there is nothing to match or the first argument is not a
	/// CastAsOperator form.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallCastAsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// An empty argument list cannot start with a cast, so it fails at once rather than
		// reaching exp.car.
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			// The head match yields a frame holding CastElems; flatmap then hands each such frame
			// to call with label 6, carrying exp.cdr, env and globals in the state array, so Rest
			// is bound to every argument after the first.
			return MatchCallCastAsHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
		}else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry for the Rest step reached from call label 6, where exp is the argument list minus its
	/// first item and cframe is the frame already holding CastElems.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallCastAsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindCallCastAsRestSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Both list parameters receive the same list from BindCallCastAsRest; only exp is read.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallCastAsRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The whole remaining list becomes one SegmentAtom, so Rest may be empty; for arguments
		// (castAs(T, x), a, b) Rest holds the segment (a b). The frame built by addBinding is
		// returned directly as the stream result.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Tests the first argument alone; cframe is the empty frame passed in by MatchCallCastAsArgs.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallCastAsHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// wfeFunctorCheckExpression returns null when exp is not a form with CastAsOperator as its
		// functor, and exp is overwritten with its non-null result before the cast to Compound
		// below.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CastAsOperator)) != null) {
			// The cdr skips the functor, so for castAs(T, x) only the operands (T x) go on to be
			// bound as CastElems.
			return BindCallCastAsElems((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)(exp))).cdr, cframe, env, globals);
		}else {
			// A head that does not match ends the chain with theEmptyStream, which apply treats as
			// no match.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the operands of the matched cast head as one segment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallCastAsElems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindCallCastAsElemsSegment(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallCastAsElemsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// CastElems holds the cast's operand list as one SegmentAtom, so the builder can rebuild
		// the cast form with the same operands in the same order.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CastElems, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Builds the CallCastAs output from variables looked up in env, which must already hold
	/// CastElems and Rest from a matched frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCallCastAs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Working from the inside out: CastAsOperator is applied to the CastElems list, crossCons
		// puts that result in front of nil, ParenOperator is applied to that list, and crossCons
		// puts the paren form in front of Rest; CallOperator is then applied to the result. With
		// CastElems (T x) and Rest (a b) the arguments to CallOperator are (paren(castAs(T, x)),
		// a, b). Each inner apply gets null as its exp argument.
		return env.lookupVariable(Symbols.CallOperator).apply(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.CastAsOperator).apply(env.lookupVariable(Symbols.CastElems).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Same chain as MatchCallCastAsArgs, but the head must use CastOperator, and the continuation
	/// is call label 4.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallCastArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			// State order here (remaining list, env, globals) must match the casts read in call
			// case 4.
			return MatchCallCastHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
		}else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Rest step for the CallCast variant, reached from call label 4.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallCastRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindCallCastRestSegment(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallCastRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Binds the remaining arguments as a single Rest segment, which may be empty.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Differs from MatchCallCastAsHead only in the functor required, CastOperator instead of
	/// CastAsOperator.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallCastHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// A null result means the first argument is not a CastOperator form, so the match fails.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CastOperator)) != null) {
			return BindCallCastElems((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)(exp))).cdr, cframe, env, globals);
		}else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the operands of the matched CastOperator head.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallCastElems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindCallCastElemsSegment(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallCastElemsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// CastElems receives the cast operands in order as one segment.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CastElems, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Same shape as BuildCallCastAs, but rebuilds the inner form with CastOperator.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCallCast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// For CastElems (T x) and Rest (a b) the arguments to CallOperator are (paren(cast(T, x)),
		// a, b).
		return env.lookupVariable(Symbols.CallOperator).apply(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.CastElems).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Match chain for the ValInArrayCastAs variant: the head must use CastAsOperator, and the
	/// continuation is call label 2.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValInArrayCastAsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			// The state array carries the arguments after the first for the Rest step in call case
			// 2.
			return MatchValInArrayCastAsHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
		}else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Rest step for the ValInArrayCastAs variant, reached from call label 2.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValInArrayCastAsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindValInArrayCastAsRestSegment(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValInArrayCastAsRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Binds all arguments after the first as one Rest segment on top of the CastElems frame.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Accepts only a first argument whose functor is CastAsOperator.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValInArrayCastAsHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// wfeFunctorCheckExpression gives null on mismatch, and the result replaces exp before its
		// cdr is read.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CastAsOperator)) != null) {
			return BindValInArrayCastAsElems((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)(exp))).cdr, cframe, env, globals);
		}else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the cast operands for the ValInArrayCastAs variant.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValInArrayCastAsElems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindValInArrayCastAsElemsSegment(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValInArrayCastAsElemsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The operand list of the cast head becomes the CastElems segment.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CastElems, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Same rewrite as BuildCallCastAs, but the outermost operator is ValInArrayOperator, giving
	/// arguments (paren(castAs(T, x)), a, b) for CastElems (T x) and Rest (a b).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildValInArrayCastAs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.lookupVariable(Symbols.ValInArrayOperator).apply(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.CastAsOperator).apply(env.lookupVariable(Symbols.CastElems).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Match chain for the ValInArrayCast variant: the head must use CastOperator, and the
	/// continuation is call label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValInArrayCastArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			// Label 0 here must stay paired with the Rest binding in call case 0.
			return MatchValInArrayCastHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		}else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Rest step for the ValInArrayCast variant, reached from call label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValInArrayCastRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindValInArrayCastRestSegment(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValInArrayCastRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The remaining arguments, possibly none, become one Rest segment.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Accepts only a first argument whose functor is CastOperator.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValInArrayCastHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// A null result means the head is not a CastOperator form.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CastOperator)) != null) {
			return BindValInArrayCastElems((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)(exp))).cdr, cframe, env, globals);
		}else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the cast operands for the ValInArrayCast variant.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValInArrayCastElems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindValInArrayCastElemsSegment(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValInArrayCastElemsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// CastElems receives the operand list of the CastOperator head.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CastElems, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Rebuilds with CastOperator inside and ValInArrayOperator outside, giving arguments
	/// (paren(cast(T, x)), a, b) for CastElems (T x) and Rest (a b).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildValInArrayCast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.lookupVariable(Symbols.ValInArrayOperator).apply(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.CastElems).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Continuation dispatcher for GenericInternalFunction: each label names one resumed step,
	/// state is the array given when that function was created, and arg is the value flatmap passes
	/// in.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
		// Even labels (6, 4, 2, 0) finish a match by binding Rest with state holding (remaining
		// list, env, globals). Odd labels (7, 5, 3, 1) build output from one frame with state
		// holding only globals.
		switch (label) {
			case 7:
				// The frame is taken from arg's head and adjoined to the closure's own env; the
				// static addjoinresult field is written and then read on the next line, so the two
				// lines must stay together.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				returnvalue = BuildCallCastAs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 6:
				// Here arg is itself cast to the frame holding CastElems, and the Rest binding is
				// added to it.
				returnvalue = BindCallCastAsRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 5:
				// Same frame-to-environment step as label 7, feeding the CallCast builder.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				returnvalue = BuildCallCast(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 4:
				// Finishes a CallCast match by adding the Rest binding.
				returnvalue = BindCallCastRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 3:
				// Frame-to-environment step feeding the ValInArrayCastAs builder.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				returnvalue = BuildValInArrayCastAs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 2:
				// Finishes a ValInArrayCastAs match by adding the Rest binding.
				returnvalue = BindValInArrayCastAsRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 1:
				// Frame-to-environment step feeding the ValInArrayCast builder.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				returnvalue = BuildValInArrayCast(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 0:
				// Finishes a ValInArrayCast match by adding the Rest binding.
				returnvalue = BindValInArrayCastRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
		}
		// Null for a label outside 0 to 7.
		return returnvalue;
	}
	
	/// <summary>
	/// Chooses the rule variant in apply and is passed on unchanged by getcopy.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// Only env reaches the base class; globals is not stored, and apply and call receive it as an
	/// argument instead.
	/// </summary>
	public IndexedBuiltin(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
		closureid = cid;
	}
	
	/// <summary>
	/// Rewrites args when the selected variant matches. exp decides the form of the result:
	/// CallXOperator asks for a stream over all matches, while any other value asks for a single
	/// rewrite.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ld = null;
		// ld stays null for a closureid outside 0 to 3, so neither the rewrite nor the no-match
		// handling below runs, and null is returned.
		switch(closureid) {
			case 3:
				ld = MatchCallCastAsArgs(args, env, globals);
				// Comparison is by reference against the shared theEmptyStream object that every
				// failing step returns.
				if (ld != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Without CallXOperator only the first frame in ld is used, so the result is a
					// single rewrite.
					if (exp != Symbols.CallXOperator) {
						returnvalue = BuildCallCastAs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ld.getHead()), globals);
					}else {
						// With CallXOperator every frame is rewritten through call label 7 and the
						// results form one stream.
						returnvalue = ld.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }));
					}
				}
				break;
			case 2:
				ld = MatchCallCastArgs(args, env, globals);
				if (ld != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != Symbols.CallXOperator) {
						returnvalue = BuildCallCast(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ld.getHead()), globals);
					}else {
						returnvalue = ld.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
					}
				}
				break;
			case 1:
				ld = MatchValInArrayCastAsArgs(args, env, globals);
				if (ld != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != Symbols.CallXOperator) {
						returnvalue = BuildValInArrayCastAs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ld.getHead()), globals);
					}else {
						returnvalue = ld.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
					}
				}
				break;
			case 0:
				ld = MatchValInArrayCastArgs(args, env, globals);
				if (ld != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					if (exp != Symbols.CallXOperator) {
						returnvalue = BuildValInArrayCast(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ld.getHead()), globals);
					}else {
						returnvalue = ld.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
					}
				}
				break;
		}
		// No match: the outcome depends on exp rather than on the arguments.
		if (ld == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			// A CallXOperator caller receives an empty stream, keeping no match in stream form.
			if (exp == Symbols.CallXOperator) {
				returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
				returnvalue = exp;
			}else {
				// Any other exp with no match is reported as outside the language, with exp
				// carried in the exception.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return returnvalue;
	}
	
	/// <summary>
	/// The copy keeps the same closureid but is bound to the given environment; null is passed for
	/// globals, which the constructor does not read.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new IndexedBuiltin(closureid, env, null);
	}
	
	
	
	}
}
