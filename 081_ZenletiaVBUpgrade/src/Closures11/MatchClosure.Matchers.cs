/*
 * Pattern-matching and rule code for one match closure: matcher methods check an s-expression's
 * functor and argument shape, then return either a binding Frame (itself returned as a Flowable)
 * or the shared empty stream to mean failure. ApplyRule reads the Expression variable, matches it,
 * adds the first resulting frame to the environment and runs RuleBody. RuleBody defines several
 * variables in a fixed order, then picks its result by testing the left object's type pattern,
 * comparing complete type names against recordset type names, and testing the type of Exp.
 * Alternative patterns are combined with interleave over deferred promises, and results with
 * several solutions continue through flatmap callbacks built on this closure.
 */
using System;

using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.Closures11 {
public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Matches the elements of a segment one at a time, carrying the frame forward. Each element is
	/// matched against the frame built so far. A single solution lets the loop continue in place.
	/// Several solutions hand the rest of the list to a flatmap callback. No solution ends the walk
	/// through MatchSegmentRest.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
		// cframe1 collects the bindings from each matched element, and the caller's cframe is left
		// as passed in.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
		// These comparisons cast to object, so they test reference identity against the shared nil
		// sentinel. A distinct empty list that is equal but not the same object would not end the
		// loop.
		while ((object) (exp) != (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			{
				// The assignment inside the condition keeps the element's result in temp. Failure
				// is detected only when the result is the exact theEmptyStream instance.
				if ((object) (temp = this.MatchSegmentElement(exp.car, cframe1, env, globals)) != (object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					// The list is advanced before branching, so the flatmap callback below
					// receives only the elements after the one just matched.
					exp = exp.cdr;
					if (temp.isSingletonStream()) {
						// A single-solution result is unwrapped and its head is cast back to a
						// Frame. The next element is then matched against it, with no stream
						// nesting.
						cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead();
					} else {
						// With several solutions, each solution frame is passed to a callback
						// created from this closure. The callback captures the remaining list, the
						// whole segment, the environment and the globals, so each branch can
						// continue matching independently.
						return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[]{exp, iseg, env, globals}));
					}
				} else {
					// A failed element leaves exp non-nil here, so MatchSegmentRest returns the
					// empty stream.
					return this.MatchSegmentRest(exp, cframe, env, globals);
				}
			}
		}
		// The loop only exits when exp is nil, so MatchSegmentRest succeeds with the frame it is
		// given.
		return this.MatchSegmentRest(exp, cframe, env, globals);
	}
	/// <summary>
	/// Accepts any element and returns the incoming frame unchanged, which is always a single
	/// solution to the loop above.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe;
	}
	/// <summary>
	/// Succeeds only at the end of a list. A nil exp yields the frame, and anything left over
	/// yields the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object) (exp) == (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return cframe;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Checks that exp has the ParamListType functor. It passes that functor's argument list to
	/// BindParamListA, and a null check result means the shape did not match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != (object) (null)) {
			return this.BindParamListA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Succeeds only for a list of exactly one element, binding Expr to it in cframe. For example,
	/// (x) binds Expr to x, while () or (x y) returns the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamListA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The negated test reads as "exp is non-nil and exp.cdr is nil", i.e. exactly one element.
		// The non-nil test must come first so that exp.cdr is never read on the nil list.
		if (!((object) (exp) == (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object) (exp.cdr) != (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			// addBinding's return value is assigned back to cframe and that result is returned, so
			// the caller receives the frame produced by addBinding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Performs the same ParamListType functor check as MatchParamListA, delegating to
	/// BindParamListB for the arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != (object) (null)) {
			return this.BindParamListB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Has the same one-element rule as BindParamListA: it binds Expr to the sole element and fails
	/// on an empty or longer list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamListB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((object) (exp) == (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object) (exp.cdr) != (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Builds a fresh frame, starting from the empty PairFrame.nil rather than a caller's frame. It
	/// binds Expression to the single argument. ApplyRule later reads Expression from the
	/// environment as the value to match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame toret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Uses the same exactly-one-element test as the BindParamList methods. For example, (e)
		// yields a one-binding frame, while () or (e f) yields the empty stream.
		if (!((object) (exp) == (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object) (exp.cdr) != (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			toret = toret.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return toret;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry point that only delegates to ApplyRule.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return this.ApplyRule(env, globals);
	}
	/// <summary>
	/// Matches the value bound to Expression against the rule pattern, starting from an empty
	/// frame. If the match succeeds, the body runs in an environment extended with the first
	/// solution frame. Any further solutions are not used.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pattern = env.lookupVariable(KeywordSymbols.Expression).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((object) (temp = this.MatchRulePattern(pattern, cframe, env, globals)) != (object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// Only the head of the match stream is adjoined, so when there are several possible
			// bindings only the first is used.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead());
			return this.RuleBody(env, globals);
		} else {
			// A failed match returns Compound.nil, not the empty stream, so callers see an empty
			// list as the result.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}
	/// <summary>
	/// The three definitions below run in order, and each result is forced with forceAllSolutions.
	/// Later steps read ExpDefProp, TargetFunctionName and LeftObjType from env, so reordering them
	/// would make the lookups below refer to missing or earlier values.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(KeywordSymbols.ExpDefProp, env.lookupVariable(KeywordSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(KeywordSymbols.Exp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(KeywordSymbols.TargetFunctionName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) VisualBasicAliasTable.SystemConvertIsDbNullName)).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(KeywordSymbols.LeftObjType, this.ExecuteProgram(env, globals))).forceAllSolutions();
		// temp0 is the result of a short-circuit and. If LeftObjType matches the type pattern,
		// EqualQuery compares AdodbRecordsetTypeName with the complete name that GetCompleteName
		// (run on the symbol table) returns for LeftObjType. That comparison is then continued
		// through a flatmap callback. Otherwise temp0 is FALSE, and no name lookup happens.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp0 = (object) this.LeftObjTypeMatches(env, globals).getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(KeywordSymbols.EqualQuery).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicAliasTable.AdodbRecordsetTypeName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.GetCompleteName, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.LeftObjType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[]{env, globals})) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		// temp1 negates temp0's head. Any head other than the FALSE instance counts as true, so it
		// gives FALSE, and only the FALSE instance gives TRUE.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = (object) temp0.getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		// Three outcomes: when the recordset test failed and Exp's type matches, the result is
		// DotKeyword applied to ToRes of Exp and Id of the HasValue list. When the recordset test
		// failed and the type does not match, RunInitialization runs. When the recordset test
		// succeeded, ResolveBranchResult runs. HasValueCompound is built once as a one-element
		// list of HasValueName and reused after that.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp2 = (object) temp1.getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (object) this.ExpTypeMatches(env, globals).getHead() != (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Exp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.HasValueCompound != null ? VisualBasicAliasTable.HasValueCompound : VisualBasicAliasTable.HasValueCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicAliasTable.HasValueName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : this.RunInitialization(env, globals) : this.ResolveBranchResult(env, globals);
		return temp2;
	}
	/// <summary>
	/// Tests the LeftObjType value defined in RuleBody against the left-object type patterns,
	/// starting from an empty frame. It returns TRUE or FALSE depending on whether the match stream
	/// is the empty-stream instance. The bindings themselves are discarded.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LeftObjTypeMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pattern = env.lookupVariable(KeywordSymbols.LeftObjType).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((object) (temp = this.MatchLeftObjTypePattern(pattern, cframe, env, globals)) != (object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
	}
	/// <summary>
	/// Tries MatchTypeType first and interleaves it with a deferred promise for the alternative
	/// pattern. The promise captures the original frame, so the alternative starts from the same
	/// bindings, not from any made by the first attempt.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftObjTypePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
		temp = this.MatchTypeType(exp, cframe, env, globals);
		return temp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 25, new object[]{exp, cframe1, env, globals}));
	}
	/// <summary>
	/// Thin wrapper that forwards to MatchTypeDotType.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotTypeBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return this.MatchTypeDotType(exp, cframe, env, globals);
	}
	/// <summary>
	/// Accepts only expressions whose functor is TypeDotType, passing the argument list on. Any
	/// other shape returns the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.TypeDotType)) != (object) (null)) {
			return this.MatchTypeDotTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Passes the argument list as both the remaining list and the segment start.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return this.BindTypeDotTypeSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Always succeeds, binding R to a SegmentAtom built from the whole remaining list and nil. Any
	/// number of arguments, including none, is accepted.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeDotTypeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.R, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Accepts only expressions whose functor is TypeType, passing the argument list on. Any other
	/// shape returns the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.TypeType)) != (object) (null)) {
			return this.MatchTypeTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Passes the argument list as both the remaining list and the segment start.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return this.BindTypeTypeSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Always succeeds, binding S to a SegmentAtom of the whole remaining list, just as
	/// BindTypeDotTypeSegment does with R.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeTypeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Acts as the second half of an or. A condition that is not a constant raises an error. FALSE
	/// tries a further test, comparing AdorRecordsetTypeName with the complete name of LeftObjType
	/// and continuing through a flatmap callback. Any other constant is returned as is.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAdorRecordsetType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// A symbolic argument cannot be decided as true or false, so evaluation stops with an
		// exception instead of choosing a branch.
		if (arg.symbolicP()) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if ((object) (arg) == (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
			return env.lookupVariable(KeywordSymbols.EqualQuery).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VisualBasicAliasTable.AdorRecordsetTypeName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.GetCompleteName, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.LeftObjType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{env, globals}));
		} else {
			return arg;
		}
	}
	/// <summary>
	/// Passes a constant condition through: the FALSE instance stays FALSE and any other constant
	/// is returned unchanged. A symbolic condition throws, just as in CheckAdorRecordsetType.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (arg.symbolicP()) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if ((object) (arg) == (object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		} else {
			return arg;
		}
	}
	/// <summary>
	/// Looks up the type of Exp by running GetType against the SymbolTable variable, and takes the
	/// head of the result as the pattern. It returns TRUE when that type matches any of the
	/// expression-type alternatives and FALSE otherwise.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpTypeMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pattern = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.Exp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((object) (temp = this.MatchExpTypePattern(pattern, cframe, env, globals)) != (object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
	}
	/// <summary>
	/// Tries ExpectOperatorC first, then interleaves it with a deferred promise for the remaining
	/// alternatives. The promise captures the original frame, so every alternative starts from the
	/// same empty bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpTypePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
		temp = this.ExpectOperatorC(exp, cframe, env, globals);
		return temp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[]{exp, cframe1, env, globals}));
	}
	/// <summary>
	/// Thin wrapper that forwards to MatchCurrencyQuery.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrencyBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return this.MatchCurrencyQuery(exp, cframe, env, globals);
	}
	/// <summary>
	/// Thin wrapper that forwards to MatchLongQuery.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return this.MatchLongQuery(exp, cframe, env, globals);
	}
	/// <summary>
	/// Thin wrapper that forwards to ExpectOperatorA.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorABranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return this.ExpectOperatorA(exp, cframe, env, globals);
	}
	/// <summary>
	/// Thin wrapper that forwards to ExpectOperatorB.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorBBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return this.ExpectOperatorB(exp, cframe, env, globals);
	}
	/// <summary>
	/// Accepts only a CurrencyQuery form, and MatchCurrencyArgs then requires that form to have no
	/// arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrencyQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CurrencyQuery)) != (object) (null)) {
			return this.MatchCurrencyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Succeeds with the unchanged frame only for an empty argument list. For example, a bare
	/// CurrencyQuery form matches, while one with any argument returns the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrencyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object) (exp) == (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return cframe;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts only a LongQuery form, leaving the check of its argument list to TerminalCheckA.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLongQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.LongQuery)) != (object) (null)) {
			return this.TerminalCheckA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
}
