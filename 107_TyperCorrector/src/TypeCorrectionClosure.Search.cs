/*
 * Holds pattern-matching steps and rule bodies that run inside the Kablok evaluator. Each matcher
 * tries one pattern against an expression. On success it returns the Frame of bindings it built,
 * as a Flowable. On failure it returns KStream.theEmptyStream, which every caller checks for by
 * reference. Rule bodies read those bindings back through env.lookupVariable. Matching runs in
 * several places: the AmpSeq, AmpDim and AmpDimList functor patterns, and a generic
 * functor-plus-rest pattern. Later steps are passed as GenericPromise or GenericInternalFunction
 * objects with an integer code, and these call back into this closure.
 */
namespace TyperCorrector {
public partial class TypeCorrectionClosure: global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Matches exp against a compound headed by the AmpSeq functor and continues with the arguments
	/// after the functor. The empty stream means exp has some other shape.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorBody (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		// wfeFunctorCheckExpression returns null when the functor does not match. Otherwise it
		// returns the expression to go on with, and that result overwrites exp, so the cast below
		// relies on it being a Compound.
		if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpSeq)) != null) {
			// Only the cdr is passed on, so the functor itself is never bound.
			return ApplyFunctorArguments((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		} else {
			// The empty stream is the no-match result that callers compare by reference, so it
			// must be this exact instance.
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
	}

	/// <summary>
	/// Starts the segment binding with the same list as both the current position and the segment
	/// start.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorArguments (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		// exp and iseg are the same list here, which is how each Bind...Rest method is called from
		// this file.
		return BindSegmentRest(exp, exp, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
	}

	/// <summary>
	/// Binds S to the whole argument list as one segment, so the pattern succeeds for any argument
	/// count, including none.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The SegmentAtom covers exp up to Compound.nil. For arguments (a b) it covers a and b,
		// and for an empty argument list it covers nothing. iseg is not read. The returned Frame
		// is the match result.
		return cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Answers whether the head of Decl matches the AmpDim pattern. It returns Globals.TRUE on a
	/// match and Globals.FALSE otherwise, and keeps no bindings.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestHasSolution (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		// getHead takes the first value of the Decl binding, so only that value is tested even if
		// the binding holds several.
		global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolCatalog.Decl).getHead();
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exhausted = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
		// Matching starts from the empty PairFrame, so earlier bindings cannot affect the result.
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame unit = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any result other than the empty stream counts as success, because a successful match
			// returns a frame even when it binds nothing useful.
			if ((object)(exhausted = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateGuardArguments((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)unit, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals)) != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
	}

	/// <summary>
	/// Matches exp against a compound headed by the AmpDim functor. It is used by TestHasSolution
	/// and returns a frame binding S2, or the empty stream.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardArguments (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		// A null result from the helper means exp is not a compound with the AmpDim functor.
		if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpDim)) != null) {
			return EvaluateGuardRest((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		} else {
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
	}

	/// <summary>
	/// Passes the argument list on as both the position and the segment start, like
	/// ApplyFunctorArguments does.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardRest (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		return BindGuardRest(exp, exp, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
	}

	/// <summary>
	/// Binds S2 to every remaining argument as one segment ending at Compound.nil. An empty list
	/// still matches, with an empty segment.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardRest (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Updates NewType and records the result. First, NewType is replaced by GetCompleteType
	/// applied to its current value, and that statement is forced and discarded. Then PpinfoPutType
	/// is called with a key, the qualified new type and OriginalType. The key is built by
	/// StringAppend from CurrentModuleNameLower, CurrentPmeName and VarName, with DotSeparator
	/// between each pair. The update has to happen first, because TyperQualifyType reads NewType
	/// again below.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSearchLoop (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).setVariable(SymbolCatalog.NewType, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.GetCompleteType).apply((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.NewType).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals)).forceAllSolutions();
		// Arguments are built with crossCons onto Compound.nil, giving the argument list (key,
		// qualified type, OriginalType). The null argument to apply is used the same way in every
		// call in this file.
		return env.lookupVariable(SymbolCatalog.PpinfoPutType).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.CurrentPmeName).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(env.lookupVariable(SymbolCatalog.OriginalType).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
	}

	/// <summary>
	/// Replaces NewType with the result of AmpArrayInconsistentDimensions applied to its old value,
	/// then resets IsLastTypeArray. The assignment is forced before the reset.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAndClearFlag (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).setVariable(SymbolCatalog.NewType, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.AmpArrayInconsistentDimensions).apply((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.NewType).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals)).forceAllSolutions();
		// The value of setVariable is what the caller receives.
		return env.setVariable(SymbolCatalog.IsLastTypeArray, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
	}

	/// <summary>
	/// Installs closures in env and then runs one. EvalNewStruct becomes closure code 1.
	/// SchReplaceTempFunction is defined first as its own symbol and then as closures with codes 2,
	/// 3 and 5, in that order. Each define is forced on its own line, so they take effect one by
	/// one.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSpecialForms (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.EvalNewStruct, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new TypeCorrectionClosure(1, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SchReplaceTempFunction, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SymbolCatalog.SchReplaceTempFunction)).forceAllSolutions();
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SchReplaceTempFunction, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new TypeCorrectionClosure(2, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SchReplaceTempFunction, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new TypeCorrectionClosure(3, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.SchReplaceTempFunction, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new TypeCorrectionClosure(5, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
		// The lookup happens after all four defines of SchReplaceTempFunction, and whatever it
		// yields is applied to the value of Block.
		return env.lookupVariable(SymbolCatalog.SchReplaceTempFunction).apply(env.lookupVariable(SymbolCatalog.Block).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
	}

	/// <summary>
	/// Accepts only an argument list with exactly one element and matches that element against the
	/// AmpDimList pattern. Both an empty list and a list of two or more elements give the empty
	/// stream.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceHead (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		// Each match starts from an empty frame, so bindings from the caller do not leak into the
		// pattern.
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The conditional reads as "exp is nil, or exp has more than one element". For (a) the
			// cdr is nil and matching goes on. For (a b) the cdr is not nil and the match fails.
			if ((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				// The caller passes an argument list, so the single argument is exp.car.
				return ApplyFunctorSingle((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			}
		}
	}

	/// <summary>
	/// Checks for the AmpDimList functor and then searches its arguments for an element equal to
	/// Decl.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorSingle (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		// A null result means exp is not an AmpDimList compound.
		if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AmpDimList)) != null) {
			return ApplyFunctorRest((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		} else {
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
	}

	/// <summary>
	/// Calls InterleaveAlternatives with the same list as the starting position and the start of
	/// the S1 prefix, so S1 begins empty.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorRest (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		return InterleaveAlternatives(exp, exp, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
	}

	/// <summary>
	/// Finds every way to split exp into an S1 prefix, one element bound to TheDecl that must equal
	/// Decl, and the rest bound to S2. It walks the list left to right. At the first position that
	/// yields a result, it returns that result interleaved with a promise for the later positions,
	/// so results are produced lazily. When no position matches, it returns the empty stream.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		// Keeps the frame from before S1 is added. The promise gets this copy, so the resumed
		// search can add its own S1 binding.
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
		// slot is one SegmentAtom from iseg up to the current position. The frame keeps a
		// reference to it, so moving its end with setEnd also changes the S1 value that later
		// matches see.
		global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom slot = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
		// cframe now holds S1 bound to slot. The same frame is reused for every position tried in
		// the loop.
		cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)slot));
		// Each pass tries the element at exp. For list (a b c), the first pass tries a with S1
		// empty, the next tries b with S1 = (a), then c with S1 = (a b).
		while((object)exp != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			// EvaluateFlatMapped returns the empty stream when the element at exp does not satisfy
			// the Decl test. Only a non-empty result stops the loop.
			if ((object)(retval = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateFlatMapped(exp, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals)) != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// interleave mixes results from this position with results from the promise. The
				// promise stores exp, iseg, the frame without S1, env and globals, and it calls
				// back into this object with code 10, so the rest of the search runs only when it
				// is forced.
				return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)retval).interleave((global::Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new global::Zenletia.Kablok.Runtime.utils.GenericPromise((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 10, new object[] {exp, iseg, frame, env, globals}));
			}
			// Moves to the next element. When this reaches Compound.nil, the loop ends.
			exp = exp.cdr;
			// Extends the S1 prefix to cover the element that just failed. This must happen after
			// exp moves on, so S1 always ends right before the element under test.
			slot.setEnd(exp);
		}
		// When this line runs, exp is Compound.nil, so EvaluateFlatMapped returns the empty stream
		// and reports that no element matched.
		return EvaluateFlatMapped(exp, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
	}

	/// <summary>
	/// Tests the element at exp. It binds TheDecl to exp.car, keeps the frame only if TheDecl
	/// equals Decl, and then flat-maps each surviving frame through a callback with code 9 that
	/// receives the remaining list exp.cdr.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatMapped (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		// An empty list has no element to bind, so the branch below returns no match.
		if ((object)exp != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			// The steps run inside out. BindMatchedExpression builds the frame, ResolveMatchResult
			// filters it through the equality test, and flatmap then carries each kept frame on
			// with exp.cdr, env and globals.
			return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ResolveMatchResult((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)BindMatchedExpression((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals)).flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 9, new object[] {exp.cdr, env, globals}));
		} else {
			// This is also where InterleaveAlternatives ends up once it has tried every element.
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
	}

	/// <summary>
	/// Binds the list after the matched element as the S2 segment, passing the list as both
	/// position and segment start.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceAlternative (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		return BindAlternativeSegment(exp, exp, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
	}

	/// <summary>
	/// Binds S2 to everything from exp to the end of the list. An empty tail gives an empty
	/// segment, which still counts as a match.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Filters a candidate frame with the equality test from LookupMatchProcedure. The test runs in
	/// env extended by the frame, so TheDecl is visible to it. The frame is kept when the test
	/// gives a single non-FALSE value and dropped when it gives FALSE or no value. When the test
	/// gives several values, each of them is mapped through a callback with code 8 that carries the
	/// frame.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exhausted = null;
		// A failed earlier match needs no further test.
		if ((object)matchresult == (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// adjoin adds the frame to env, so the lookup of TheDecl inside the test finds the element
		// just bound, while Decl still comes from the outer environment.
		exhausted = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)LookupMatchProcedure((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env).adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		// A test with no values rejects the frame.
		if ((object)exhausted == (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			exhausted = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			// A test with a single value is settled right away, without a callback.
			if (exhausted.isSingletonStream()) {
				// The single value is compared by reference with Globals.FALSE, so any other
				// value, not only Globals.TRUE, keeps the frame.
				if ((object)exhausted != (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					exhausted = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult;
				} else {
					exhausted = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			} else {
				// When the test gives several values, the check is deferred: each value goes to
				// the callback with code 8, together with matchresult.
				exhausted = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exhausted.flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 8, new object[] {matchresult}));
			}
		}
		// The result is the original frame, the empty stream, or the stream built by the deferred
		// callback.
		return exhausted;
		}
	}

	/// <summary>
	/// Applies the IsEqual binding to the argument list (TheDecl, Decl). It is only meaningful in
	/// an environment where TheDecl is bound, as set up by ResolveMatchResult.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatchProcedure (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TheDecl).crossCons(env.lookupVariable(SymbolCatalog.Decl).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
	}

	/// <summary>
	/// Adds TheDecl bound to exp to the frame and returns the new frame, which is the match result
	/// that ResolveMatchResult checks.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedExpression (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheDecl, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
	}

	/// <summary>
	/// When the head of DependsOnVariableExpression is Globals.FALSE, it returns RestDims
	/// unchanged. Otherwise it applies the AmpSeq binding to the argument list (Decl, RestDims).
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectOrApply (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Only the first value of DependsOnVariableExpression is checked, and only by reference
		// against Globals.FALSE.
		return (object)env.lookupVariable(SymbolCatalog.DependsOnVariableExpression).getHead() == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.RestDims) : (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.AmpSeq).apply(env.lookupVariable(SymbolCatalog.Decl).crossCons(env.lookupVariable(SymbolCatalog.RestDims).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
	}

	/// <summary>
	/// Accepts exactly one argument and matches it as a compound split into a functor and its
	/// remaining elements. Any other argument count gives the empty stream.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// For an argument list (x), matching goes on with x. For () or (x y), it fails.
			if ((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				return EvaluateSingleGoal((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
			}
		}
	}

	/// <summary>
	/// Matches exp as a compound, then flat-maps each resulting frame through a callback with code
	/// 6 that receives the original exp, env and globals.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleGoal (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exprResult = null;
		// A non-compound exp gives the empty stream, and flatmap over it produces nothing.
		exprResult = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CheckAndEvaluateExpression((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		// exp is passed to the callback unchanged, so later steps can see the expression as it was
		// before matching.
		return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exprResult).flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6, new object[] {exp, env, globals}));
		}
	}

	/// <summary>
	/// Binds OriginalStructure to exp and returns the frame. DefineAndSearchChoice reads that
	/// binding to rebuild or return the structure.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleExpression (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginalStructure, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
	}

	/// <summary>
	/// Uses wfeCheckExpression to check that exp is a well-formed compound, and then splits it into
	/// its functor and remaining elements.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluateExpression (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		// Unlike the functor checks above, no functor symbol is required here, so any compound
		// that passes the helper's check goes on.
		if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
			return EvaluateHeadedBody((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		} else {
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
	}

	/// <summary>
	/// Binds Functor to the first element and Rest to all elements after it. An empty compound
	/// fails because it has no functor.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadedBody (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		// Compound.nil has no car, so it is rejected before the car is read.
		if ((object)exp != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			// Functor is bound in the frame before exp moves on, because exp.car is no longer
			// reachable once exp is replaced by its cdr.
			cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Functor, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
			// From here on, exp is the tail after the functor. For (f a b), it is (a b).
			exp = (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
		} else {
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindTailSegment(exp, exp, (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
	}

	/// <summary>
	/// Binds Rest to the tail as one segment up to Compound.nil. A compound with only a functor
	/// gives an empty Rest.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Rewrites the elements of a matched compound. It resets IsChanged to Globals.FALSE, maps
	/// closure code 4 over Rest with MapSegment, and stores the result in NewElements. If IsChanged
	/// is still FALSE afterwards, OriginalStructure is returned unchanged. Otherwise EvalNewStruct
	/// rebuilds the structure from OriginalStructure, Functor and NewElements. IsChanged has to be
	/// defined before the map runs, because EvaluateNegation sets it to TRUE whenever an element
	/// comes back changed.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndSearchChoice (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.IsChanged, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.NewElements, env.lookupVariable(SymbolCatalog.MapSegment).apply(new TypeCorrectionClosure(4, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
		// Reading IsChanged after the forced map ensures every element has already been processed.
		// With Rest = (a b), where b is replaced, the flag is TRUE and a new structure is built.
		return (object)env.lookupVariable(SymbolCatalog.IsChanged).getHead() == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.OriginalStructure) : (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.EvalNewStruct).apply(env.lookupVariable(SymbolCatalog.OriginalStructure).crossCons(env.lookupVariable(SymbolCatalog.Functor).crossCons(env.lookupVariable(SymbolCatalog.NewElements).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals);
		}
	}

	/// <summary>
	/// Accepts exactly one argument and returns a fresh frame with X bound to it. An empty list or
	/// two or more arguments give the empty stream.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The same single-element test is used as in EvaluateSequenceHead, but here the
			// element is bound directly instead of being matched further.
			if ((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				// The frame starts from the empty PairFrame, so X is its only binding.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
				return cframe;
			}
		}
	}

	/// <summary>
	/// Applies SchReplaceTempFunction to X, stores the result in Res, and returns Res. When the
	/// IsEq binding reports X and Res as different, IsChanged is set to Globals.TRUE. Nothing is
	/// done when they are the same. This is how DefineAndSearchChoice learns that at least one
	/// element was replaced.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		{
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Res, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.SchReplaceTempFunction).apply(env.lookupVariable(SymbolCatalog.X).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals))).forceAllSolutions();
		// t ends up as Globals.FALSE when X and Res are the same according to IsEq, and as
		// Globals.TRUE when they differ.
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable t;
		// Only the head of the IsEq result is compared with Globals.FALSE. Any other head counts
		// as equal.
		if ((object)env.lookupVariable(SymbolCatalog.IsEq).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Res).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, (global::Zenletia.Kablok.Runtime.evaluator.Globals)globals).getHead() != (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			t = tmp;
		} else t = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		((object)t.getHead() == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.setVariable(SymbolCatalog.IsChanged, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
		// Res is read back from env instead of reusing the value returned by apply, so the caller
		// gets whatever value the Res binding holds.
		return env.lookupVariable(SymbolCatalog.Res);
		}
	}
}
}
