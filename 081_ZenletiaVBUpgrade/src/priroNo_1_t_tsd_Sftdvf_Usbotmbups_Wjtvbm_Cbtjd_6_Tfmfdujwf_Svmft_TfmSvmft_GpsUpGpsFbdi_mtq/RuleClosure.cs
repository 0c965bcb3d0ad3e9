/*
 * A RuleClosure's integer id picks one of eleven behaviours. apply first binds the arguments into
 * a fresh frame with a parse method that checks their shape, then runs a body method in the
 * closure's environment extended by that frame. Id 3 is the entry: it binds ArrayAccess, Item and
 * Code, defines EvalNewStruct and SchReplaceTempFunction as further closures over that
 * environment, and calls SchReplaceTempFunction on Code. Structural rewriting maps closure 9 over
 * a compound's elements; closure 9 raises a shared Changed flag when an element comes back not
 * eq?, and only then is the structure rebuilt through EvalNewStruct. When a step can yield several
 * frames, it continues through GenericInternalFunction callbacks that re-enter this object at call
 * with a label and saved state.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GpsUpGpsFbdi_mtq {

/// <summary>
/// Each instance carries one closureid and the environment handed to the base ClosureAtom. Two
/// integer dispatches are used: apply switches on closureid for the behaviour a caller sees, and
/// call switches on a label for continuations created inside this class.
/// </summary>
[System.Serializable]
public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

	/// <summary>
	/// Parse step for closure 3. It accepts exactly three arguments and binds them in order to
	/// ArrayAccess, Item and Code, so (a b c) gives ArrayAccess=a, Item=b, Code=c. Any other length
	/// gives the empty stream, which apply treats as no match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTripleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame element = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The length is checked before any car or cdr, so the three steps below never walk past
		// the end of the list.
		if (exp.Length() == (3)) {
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArrayAccess, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Item, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Code, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			return element;
		}
		// apply compares against theEmptyStream by reference, so a parse failure has to return
		// this exact instance and not just some empty stream.
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Body of closure 3, run in the environment extended by ParseTripleArgs's frame; it only
	/// forwards to DefineRules.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return DefineRules(env, globals);
	}

	/// <summary>
	/// Defines the rule closures in the current environment, so each one captures it and with it
	/// ArrayAccess, Item and Code. EvalNewStruct becomes closure 4. SchReplaceTempFunction is
	/// defined four times in order: first the symbol itself, then closures 7, 8 and 10. How
	/// repeated definitions of one name combine is decided by defineVariable. Each define result is
	/// forced with forceAllSolutions before the next line runs.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.EvalNewStruct, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(4, env, globals))))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.SchReplaceTempFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Symbols.SchReplaceTempFunction)))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.SchReplaceTempFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(7, env, globals))))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.SchReplaceTempFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(8, env, globals))))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.SchReplaceTempFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new RuleClosure(10, env, globals))))).forceAllSolutions();
		// Starts the rewrite by applying whatever SchReplaceTempFunction now looks up to the
		// one-element list (Code). The exp passed is null, so if a RuleClosure answers and its
		// parse fails, it throws instead of returning a symbol.
		return (env.lookupVariable(Symbols.SchReplaceTempFunction).apply(env.lookupVariable(Symbols.Code).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
	}

	/// <summary>
	/// Parse step for closure 10. The test accepts exactly one argument: (a) passes because the
	/// list is non-nil and its cdr is nil, while () and (a b) fail and give the empty stream. The
	/// argument is bound to XSymbol, and ContinueMatch then keeps the frame only when that argument
	/// equals ArrayAccess.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame element = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || ((!(((exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))) {
			return ContinueMatch(AddMatchBinding(exp.car, element, env, globals), env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Guard for closure 10. It runs LookupMatch in the environment extended by the candidate frame
	/// and turns the answer into either the frame itself or the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		// An empty candidate stays empty, and the equality test is not run for it.
		bool proceed = (!(((matchresult == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))));
		if (!(proceed)) {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
			result = null;
			// The cast to Frame holds because matchresult is the frame returned by
			// AddMatchBinding.
			result = (LookupMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)), globals));
			proceed = (!(((result == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))));
			if (!(proceed)) {
				result = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			} else {
				// A single answer is checked directly: FALSE rejects the frame, and anything else
				// returns matchresult unchanged.
				proceed = (!(((result).isSingletonStream())));
				if (!(proceed)) {
					proceed = (((result == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))));
					if (!(proceed)) {
						result = (matchresult);
					} else {
						result = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					}
				} else {
					// A stream of several answers is handled per element by call label 4. It
					// returns the saved matchresult for each non-FALSE answer and the empty stream
					// for FALSE.
					result = (result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (4), new object[]{matchresult}))));
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Applies the environment's EqualP to (XSymbol ArrayAccess), built with crossCons onto nil.
	/// ArrayAccess comes from the frame bound by closure 3, which is why closure 10 is created from
	/// that environment in DefineRules.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return (env.lookupVariable(Symbols.EqualP).apply(env.lookupVariable(Symbols.XSymbol).crossCons(env.lookupVariable(Symbols.ArrayAccess).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
	}

	/// <summary>
	/// Binds XSymbol to the single argument in the given frame and returns the extended frame as a
	/// Flowable.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddMatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
		return cframe;
	}

	/// <summary>
	/// Body of closure 10 after a match, also reached through call label 5. The result is the value
	/// of Item, so an argument equal to ArrayAccess is replaced by Item.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return (env.lookupVariable(Symbols.Item));
	}

	/// <summary>
	/// Parse step for closure 8. It uses the same one-argument test as MatchHead, then MatchTail
	/// takes the argument apart.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtoms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame element = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || ((!(((exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))) {
			return MatchTail(exp.car, element, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Runs the structural check, and for every frame it yields, call label 2 adds the argument as
	/// OriginalStructure. CheckExpression reassigns only its own parameter, so the exp saved in the
	/// callback state is the argument as passed, not the value returned by wfeCheckExpression.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		result = CheckExpression(exp, cframe, env, globals);
		return (result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (2), new object[]{exp, env, globals}))));
	}

	/// <summary>
	/// Continuation target of label 2. It records the whole argument under OriginalStructure so
	/// that ProcessSegments can return it unchanged when no element was replaced.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
		return cframe;
	}

	/// <summary>
	/// Only a non-null result from WfeHelper.wfeCheckExpression goes on. It is cast to Compound and
	/// split by MatchSegment, and a null result gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)))) != null) {
			return MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// A non-empty compound binds its first element to Functor and passes the remainder on, while
	/// nil gives the empty stream. For (f a b), Functor=f and BindSegment receives (a b).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindSegment(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Wraps the remaining elements in a SegmentAtom with a nil tail and binds it to Rest. The
	/// extended frame is itself the Flowable returned, so the match yields that one frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
	}

	/// <summary>
	/// Body of closure 8 and of call label 3. Changed is defined FALSE first, then MapSegment
	/// applies a fresh closure 9 to each element of Rest. Closure 9 is built over this environment,
	/// so its setVariable on Changed reaches the binding defined here. The mapping is forced before
	/// Changed is read, and that is why these statements must stay in this order.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.Changed, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.NewElements, (env.lookupVariable(Symbols.MapSegment).apply((new RuleClosure(9, env, globals)).crossCons(env.lookupVariable(Symbols.Rest).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))))).forceAllSolutions();
		// If no element changed, OriginalStructure is returned as bound. Otherwise EvalNewStruct
		// (closure 4) is called with (OriginalStructure Functor NewElements). For (f a b) where
		// only b is rewritten to c, Changed becomes TRUE and closure 4 receives the original, f,
		// and the mapped elements (a c).
		return (((env.lookupVariable(Symbols.Changed).getHead() == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? env.lookupVariable(Symbols.OriginalStructure) : env.lookupVariable(Symbols.EvalNewStruct).apply((env.lookupVariable(Symbols.OriginalStructure).crossCons(env.lookupVariable(Symbols.Functor).crossCons(env.lookupVariable(Symbols.NewElements).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
	}

	/// <summary>
	/// Parse step for closure 9. One argument is bound to XSymbol; any other shape gives the empty
	/// stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame element = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || ((!(((exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))) {
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return element;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Body of closure 9, the per-element mapper. It rewrites the element by calling
	/// SchReplaceTempFunction on it and stores the answer in Res.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.Res, (env.lookupVariable(Symbols.SchReplaceTempFunction).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))))).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable differs;
		// EqP on the element and Res decides whether anything was replaced. A non-FALSE answer
		// means the same value, so differs is FALSE.
		if ((env.lookupVariable(Symbols.EqP).apply(env.lookupVariable(Symbols.XSymbol).crossCons(env.lookupVariable(Symbols.Res).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() != (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
			differs = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		} else {
			differs = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		((((differs).getHead() == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.Changed, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).forceAllSolutions();
		// Res is returned whether or not it differs, so the mapped list holds the rewritten form
		// of every element.
		return (env.lookupVariable(Symbols.Res));
	}

	/// <summary>
	/// Parse step for closure 7, with the same one-argument shape as ExtractHead.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame element = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || ((!(((exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))) {
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return element;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Body of closure 7: it returns the argument unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return (env.lookupVariable(Symbols.XSymbol));
	}

	/// <summary>
	/// Parse step for closure 4 (EvalNewStruct). It takes exactly three arguments and binds them to
	/// OldStruct, Functor and NewElements in that order, which matches the list ProcessSegments
	/// passes.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThreeRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame element = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp.Length() == (3)) {
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldStruct, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewElements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			return element;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Body of closure 4. NewStruct is built from Functor and NewElements. If NullP of
	/// env.optimize() answers FALSE, Functor is first evaluated with Eval against that optimized
	/// environment and the result is applied; otherwise Functor itself is applied. In both branches
	/// NewElements goes through crossAppend with nil rather than crossCons, so its elements become
	/// the arguments. The next statement negates NullP of a fresh closure 6; when that gives TRUE,
	/// NewStruct is replaced by closure 5 applied to (OldStruct NewStruct).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.NewStruct, (env.lookupVariable(Symbols.NullP).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).apply(env.lookupVariable(Symbols.NewElements).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals) : env.lookupVariable(Symbols.Functor).apply(env.lookupVariable(Symbols.NewElements).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))))).forceAllSolutions();
		((((env.lookupVariable(Symbols.NullP).apply((new RuleClosure(6, env, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).getHead() != (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead() == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.NewStruct, (new RuleClosure(5, env, globals)).apply(env.lookupVariable(Symbols.OldStruct).crossCons(env.lookupVariable(Symbols.NewStruct).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals)))).forceAllSolutions();
		// NewStruct is looked up again here, so the value returned reflects the setVariable above
		// whenever that branch ran.
		return (env.lookupVariable(Symbols.NewStruct));
	}

	/// <summary>
	/// Parse step for closure 6. It takes exactly two arguments bound to OldStruct and NewStruct,
	/// so (a b) gives OldStruct=a and NewStruct=b.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame element = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp.Length() == (2)) {
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldStruct, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewStruct, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			return element;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Body of closure 6. It applies ReplaceRecCloneRef to (OldStruct NewStruct) and returns the
	/// result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupPairRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return (env.lookupVariable(Symbols.ReplaceRecCloneRef).apply(env.lookupVariable(Symbols.OldStruct).crossCons(env.lookupVariable(Symbols.NewStruct).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
	}

	/// <summary>
	/// Parse step for closure 5, with the same two-argument binding as ParsePair.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame element = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp.Length() == (2)) {
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldStruct, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewStruct, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
			return element;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Body of closure 5. It makes the same ReplaceRecCloneRef call as closure 6, and ProcessPair
	/// invokes it with the old and new structures.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return (env.lookupVariable(Symbols.ReplaceRecCloneRef).apply(env.lookupVariable(Symbols.OldStruct).crossCons(env.lookupVariable(Symbols.NewStruct).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
	}

	/// <summary>
	/// Parse step for closure 1. It takes one argument, which CheckTarget must then find to be a
	/// well-formed compound with at least a functor.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame element = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || ((!(((exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))) {
			return CheckTarget(exp.car, element, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Follows the same pattern as MatchTail: the argument is checked and split first, then call
	/// label 0 adds it as OriginalStructure to each frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		result = CheckWellFormed(exp, cframe, env, globals);
		return (result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (0), new object[]{exp, env, globals}))));
	}

	/// <summary>
	/// Continuation target of label 0. It binds OriginalStructure to the argument as passed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
		return cframe;
	}

	/// <summary>
	/// Uses the same wfeCheckExpression gate as CheckExpression, but leads to MatchTargetTail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWellFormed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)))) != null) {
			return MatchTargetTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Binds the head to Functor and passes the rest to BindTargetTail; nil gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTargetTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			exp = exp.cdr;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindTargetTail(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Binds Rest to a SegmentAtom over the remaining elements with a nil tail, as BindSegment
	/// does.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTargetTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
	}

	/// <summary>
	/// Body of closure 1 and of call label 1. Every element of Rest is mapped into NewRest through
	/// a fresh closure 2, which evaluates it depth first. Then Functor is evaluated with Eval
	/// against env.optimize() and applied to the NewRest elements. There is no Changed test here,
	/// so a new Result is built on every call. For (f a b), Result is the evaluated f applied to
	/// the depth-first values of a and b.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.NewRest, (env.lookupVariable(Symbols.MapSegment).apply((new RuleClosure(2, env, globals)).crossCons(env.lookupVariable(Symbols.Rest).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.Result, (env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals).apply(env.lookupVariable(Symbols.NewRest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))))).forceAllSolutions();
		return (env.lookupVariable(Symbols.Result));
	}

	/// <summary>
	/// Parse step for closure 2. One argument is bound to XSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame element = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || ((!(((exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))) {
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return element;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Body of closure 2: it hands the element to EvalDepthFirst.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return (env.lookupVariable(Symbols.EvalDepthFirst).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals));
	}

	/// <summary>
	/// Parse step for closure 0. One argument is bound to XSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame element = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (!((((exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || ((!(((exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))) {
			element = element.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return element;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Body of closure 0. It evaluates the argument with Eval against env.optimize(), stores it in
	/// Result, and returns that binding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.Result, (env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null), globals))))).forceAllSolutions();
		return (env.lookupVariable(Symbols.Result));
	}

	/// <summary>
	/// Continuation dispatcher. Each GenericInternalFunction built in this class names a label and
	/// a state array, and flatmap calls back here with one element as arg. Labels 5, 3 and 1 take
	/// arg's head as a frame and run a body in this closure's env extended by it, with globals in
	/// state[0]. Labels 2 and 0 treat arg itself as the frame and read exp, env and globals from
	/// state[0], state[1] and state[2].
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		switch (label) {
			case (5):
			{
				// The extended environment passes through the static
				// InternalFunction.addjoinresult field and is read on the next line.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
				res = LookupResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
			}
			break;
			case (4):
			{
				// Label 4 is ContinueMatch's per-answer filter: a non-FALSE answer yields the
				// saved frame, and FALSE yields the empty stream at once.
				if (!((arg == (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
					res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			break;
			case (3):
			{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
				res = ProcessSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
			}
			break;
			case (2):
			{
				// Label 2 comes from MatchTail; its state holds the original argument, the
				// environment and globals.
				res = BindTail(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
			}
			break;
			case (1):
			{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
				res = ProcessSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
			}
			break;
			case (0):
			{
				// Label 0 comes from CheckTarget and mirrors label 2.
				res = BindTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
			}
			break;
		}
		// A label with no case leaves res null.
		return (res);
	}

	/// <summary>
	/// Selects which behaviour apply runs, using the values 0 to 10 that appear in this class;
	/// getcopy carries it over to the copy.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// The globals argument is not stored. Only env goes to the base, and cid goes into closureid,
	/// because apply receives globals on every call.
	/// </summary>
	public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
		closureid = cid;
	}

	/// <summary>
	/// Each case runs its parse method on args, and an empty stream means the arguments did not
	/// fit. On success, exp decides how the frames are used. When exp is Symbols.CallXOperator, ids
	/// 10, 8 and 1 flatmap over every frame through call labels 5, 3 and 1. Otherwise, and always
	/// for the other ids, only the first frame from getHead is used.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		// frames stays null for an id with no case, so the failure block at the end does not fire
		// for such an id.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
		switch (closureid) {
			case (10):
			{
				frames = MatchHead(args, env, globals);
				if (!((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
					if (!((exp == (Symbols.CallXOperator)))) {
						res = LookupResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())), globals);
					} else {
						res = frames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (5), new object[]{globals})));
					}
				}
			}
			break;
			case (9):
			{
				frames = ExtractHead(args, env, globals);
				if (!((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
					res = ProcessFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())), globals);
				}
			}
			break;
			case (8):
			{
				frames = MatchAtoms(args, env, globals);
				if (!((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
					if (!((exp == (Symbols.CallXOperator)))) {
						res = ProcessSegments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())), globals);
					} else {
						res = frames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (3), new object[]{globals})));
					}
				}
			}
			break;
			case (7):
			{
				frames = ExtractFirst(args, env, globals);
				if (!((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
					res = LookupFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())), globals);
				}
			}
			break;
			case (6):
			{
				frames = ParsePair(args, env, globals);
				if (!((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
					res = LookupPairRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())), globals);
				}
			}
			break;
			case (5):
			{
				frames = ParsePairArgs(args, env, globals);
				if (!((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
					res = ConsPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())), globals);
				}
			}
			break;
			case (4):
			{
				frames = ParseThreeRule(args, env, globals);
				if (!((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
					res = ProcessPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())), globals);
				}
			}
			break;
			case (2):
			{
				frames = ExtractSequenceHead(args, env, globals);
				if (!((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
					res = LookupSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())), globals);
				}
			}
			break;
			case (3):
			{
				frames = ParseTripleArgs(args, env, globals);
				if (!((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
					res = RunEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())), globals);
				}
			}
			break;
			case (1):
			{
				frames = ExtractTarget(args, env, globals);
				if (!((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
					if (!((exp == (Symbols.CallXOperator)))) {
						res = ProcessSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())), globals);
					} else {
						res = frames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (1), new object[]{globals})));
					}
				}
			}
			break;
			case (0):
			{
				frames = ExtractQuery(args, env, globals);
				if (!((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
					res = EvaluateQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())), globals);
				}
			}
			break;
		}
		// Failure handling: with CallXOperator the caller gets the empty stream, and a symbol exp
		// is returned as the result. Any other exp, including the null passed by every call inside
		// this class, raises OutOfTheLanguageException. For example, closure 10 applied to (q)
		// with exp null throws when q is not equal to ArrayAccess.
		if ((frames == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
			if ((exp == (Symbols.CallXOperator))) {
				res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
					res = exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		return (res);
	}

	/// <summary>
	/// Rebinds the same behaviour to another environment. globals is passed as null, which the
	/// constructor ignores.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return (new RuleClosure(closureid, env, null));
	}
}
}
