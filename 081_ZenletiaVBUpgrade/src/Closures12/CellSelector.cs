/*
 * Rewrites a parsed expression into a new expression for one of four call shapes, chosen by the
 * closureid given at construction. apply binds the lone argument into a fresh frame, and the
 * Translate method reads it back as the term. The rules then run in a fixed order, each matcher
 * returning an extended frame or KStream.theEmptyStream. The first frame of the first rule that
 * matches is adjoined to the environment, and the output is assembled by applying keyword closures
 * looked up through SymbolCatalog. Multi-step matchers chain through flatmap and interleave, using
 * GenericInternalFunction and GenericPromise objects that re-enter this class through call with a
 * numeric label and captured state.
 */
using System;
namespace Zenletia.VBUpgrade.Closures12
{
	/// <summary>
	/// Marks instances for .NET's runtime serializers; closureid, which picks the rule set, is the
	/// state this class adds on top of its base.
	/// </summary>
	[Serializable()]
	public class CellSelector
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument and returns a new frame binding Expression to it. Any other
		/// count returns the empty stream, which apply treats as a failed binding and hands to its
		/// fallback. For args (t) the frame holds Expression = t; for () or (t u) nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrimArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test short-circuits: exp.cdr is read only when exp is not Compound.nil, so an
			// empty argument list never has its tail read.
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The argument is stored as given, cast to Flowable; TrimRules reads it back with
			// lookupVariable and getHead.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		/// <summary>
		/// Entry point that apply calls once the argument frame has been adjoined; it only
		/// delegates to TrimRules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateTrim(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TrimRules(env, globals);
		}
		/// <summary>
		/// Tries three rules in order against the bound term and returns the output of the first
		/// that matches. Order matters: a one-item parameter list whose item is a call of
		/// VbaLTrimFunc also fits the second rule's one-item list, so the call rule must come first
		/// to claim it. Only the head of each rule's solution stream is used. A term that fits
		/// neither of the first two rules yields Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrimRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value of the stream bound to Expression, which is the
			// argument apply placed there.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp term = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Rule one: the term is either a one-item parameter list holding a qualifying call, or
			// a call whose second argument is such a list; see MatchTrimCallForms.
			if ( (solution = MatchTrimCallForms(term, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// Only the head of the answer stream is adjoined. That frame supplies TheId and P1
				// for the lookups below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) solution.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callKeyword = env.lookupVariable(SymbolCatalog.CallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(SymbolCatalog.DotKeyword);
				// Builds the receiver by applying the ForceType closure to the list (StringType(),
				// P1). This forces the captured inner argument to the string type before the
				// member access.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.P1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
				// The one-element argument list holding TrimName is built on first use and stored
				// in VbFunctionMap.CompoundSlot086. Later translations reuse that Compound instead
				// of allocating a new one.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound trimArgs = VbFunctionMap.CompoundSlot086 ?? (VbFunctionMap.CompoundSlot086 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.TrimName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				// IdKeyword turns the cached name list into an identifier node for the member.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = idKeyword.apply(trimArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				// Result shape: CallKeyword applied to (DotKeyword applied to (target,
				// IdKeyword(TrimName))). For an inner argument s, the output is a call, with no
				// arguments, of member TrimName on s forced to string.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable access = dotKeyword.apply(target.crossCons(member.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				return callKeyword.apply(access.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// Rule two: a parameter list with exactly one item, bound to P1. For a list holding
			// the single expression s, it gives the same output shape as rule one but with
			// TrimEndName as the member.
			if ( (solution = MatchTrimParamList(term, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) solution.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callKeyword = env.lookupVariable(SymbolCatalog.CallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotKeyword = env.lookupVariable(SymbolCatalog.DotKeyword);
				// Same receiver as rule one, built from the P1 that BindTrimValue bound.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.P1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
				// Cached in CompoundSlot085 the same way as the TrimName list above.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound trimEndArgs = VbFunctionMap.CompoundSlot085 ?? (VbFunctionMap.CompoundSlot085 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.TrimEndName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = idKeyword.apply(trimEndArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable access = dotKeyword.apply(target.crossCons(member.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				return callKeyword.apply(access.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// MatchAnyTrim hands back the frame it receives without inspecting the term; this
			// branch and the final return both give Compound.nil.
			if ( (solution = MatchAnyTrim(term, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Catch-all matcher: ignores expr and returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyTrim(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Matches a ParamListType node and passes its argument list, the part after the functor,
		/// to BindTrimValue; any other node gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means the functor test failed.
			// Otherwise the returned node is cast to Compound, and its cdr is taken as the
			// argument list. The same pattern recurs in every functor check below.
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return BindTrimValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds P1 to the only item of a one-item list. An empty list or one of two or more items
		/// fails with the empty stream; for example (s) binds P1 = s, while (s t) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrimValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		/// <summary>
		/// Combines the two shapes of rule one. The direct form is matched at once. The nested form
		/// is wrapped in a GenericPromise with label 15 and runs only when interleave forces that
		/// promise. Both start from the same incoming frame, held in firstAnswer and captured in
		/// the promise state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimCallForms(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame firstAnswer = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondAnswer = null;
			secondAnswer = MatchTrimDirectForm(exp, cframe, env, globals);
			// Promise state is (exp, frame, env, globals); case 15 of call unpacks it in that
			// order for MatchTrimNestedForm.
			return secondAnswer.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 15, new object[] { exp, firstAnswer, env, globals }));
		}
		/// <summary>
		/// Promise target for label 15; forwards to MatchTrimNestedCall with the captured term and
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimNestedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTrimNestedCall(exp, cframe, env, globals);
		}
		/// <summary>
		/// Nested shape, outer level: the term must be a CallType node, and its argument list goes
		/// on to MatchTrimNestedCallArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimNestedCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.CallType)) != null )
			{
				return MatchTrimNestedCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Walks the outer call's arguments. The first argument is stepped over without any check.
		/// The second must be a one-item parameter list holding a qualifying inner call, and
		/// whatever follows goes to MatchTrimNestedRest through label 14. For arguments (f,
		/// (ParamList c), e1, e2): f is skipped, (ParamList c) is matched, and (e1 e2) is the rest.
		/// Fewer than two arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimNestedCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list here means the call had no arguments at all.
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A call with just one argument has nothing left after the skip and fails.
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchTrimNestedParamList(exp.car, cframe, env, globals);
				// flatmap runs label 14 once for each frame the parameter-list match yields,
				// passing that frame in as arg. The remaining arguments, env and globals ride
				// along in the state array.
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 14, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the trailing scan with the cursor and the segment start both set to the same
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimNestedRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTrimNestedSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Consumes the trailing arguments one item at a time. MatchTrimSegmentItem returns its
		/// frame, so every item is accepted and the loop walks to the end of the list. For trailing
		/// (e1 e2): e1 is accepted and the cursor becomes (e2), then e2 is accepted and it becomes
		/// empty, and CheckTrimSegmentEnd succeeds. An empty trailing list skips the loop and
		/// succeeds at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimNestedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = cframe;
			// newFrame is the running frame of the loop; the cursor exp advances only after an
			// item matches.
			for( ; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ; )
			{
				if ( (solution = MatchTrimSegmentItem(exp.car, newFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					exp = exp.cdr;
					// If an item match produced several answers, the scan forks. flatmap resumes
					// it through label 13 for each answer, with the cursor already past that item.
					if ( !solution.isSingletonStream() )
					{
						return solution.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 13, new object[] { exp, iseg, env, globals }));
					}
					// With a single answer, its frame is carried into the next iteration without
					// building a new stream.
					newFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) solution.getHead();
				}
				else
				{
					// An item that fails leaves a non-empty cursor, so CheckTrimSegmentEnd returns
					// the empty stream.
					return CheckTrimSegmentEnd(exp, cframe, env, globals);
				}
			}
			// Reached once the cursor hits the end of the list, which CheckTrimSegmentEnd accepts.
			return CheckTrimSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Per-item matcher for the trailing segment: accepts any item and returns the frame
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds only when the remaining list is empty, returning the frame it was given; a
		/// non-empty remainder gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrimSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the nested call's second argument to be a ParamListType node, then checks its
		/// items in MatchTrimNestedParamItem.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimNestedParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return MatchTrimNestedParamItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The parameter list must hold exactly one item, which must itself be a call checked by
		/// MatchTrimInnerCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimNestedParamItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTrimInnerCall(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Inner call of the nested shape: requires a CallType node and passes its arguments on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimInnerCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.CallType)) != null )
			{
				return MatchTrimInnerCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The inner call's first argument is the callee identifier, bound to TheId and checked by
		/// BindTrimInnerId. Each surviving frame continues through label 12 to the remaining
		/// arguments. A call with no arguments fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimInnerCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = BindTrimInnerId(exp.car, cframe, env, globals);
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 12, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// After the callee, exactly one more argument must follow, and it must be a parameter
		/// list. (Id, (ParamList s)) passes, while (Id) and (Id, p, q) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimInnerRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTrimInnerParamList(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Requires the inner call's parameter-list node before its item is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimInnerParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return BindTrimInnerValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds P1 to the sole item of the inner parameter list; lists of zero or several items
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrimInnerValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Using P1 here, as BindTrimValue and BindTrimDirectValue do, lets TrimRules build its
			// receiver from the same name whichever shape matched.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		/// <summary>
		/// Binds TheId to the callee expression, then checks it. flatmap runs label 11, which
		/// verifies that the node is a one-argument IdType. It then asks the symbol table whether
		/// the identifier's complete name equals VbFunctionMap.VbaLTrimFunc.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrimInnerId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			// The binding must come before the check because the label 10 query reads TheId from
			// this frame.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheId, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			solution = cframe;
			// State for label 11 is (callee, env, globals); the frame holding TheId arrives as
			// arg.
			return solution.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 11, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Shape check on the callee first; then label 10 runs the name query for each frame that
		/// passed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrimInnerId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTrimInnerIdForm(exp, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 10, new object[] { env, globals }));
		}
		/// <summary>
		/// Asks whether the identifier bound to TheId names VbFunctionMap.VbaLTrimFunc. The env
		/// passed in is the captured env adjoined with the candidate frame, which is where TheId
		/// comes from.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsLTrimInnerId(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Through MUtils.the_sexecuting, gets a callable for GetCompleteName on the
			// SymbolTable value. It is applied to a one-item list holding TheId, giving the
			// identifier's complete name.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable completeName = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.TheId).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			// Applies the EqualQuery closure to (completeName, VbaLTrimFunc); case 10 of call
			// inspects the resulting stream to keep or drop the frame.
			return env.lookupVariable(SymbolCatalog.EqualQuery).apply(completeName.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.VbaLTrimFunc).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Forwards unchanged to MatchTrimInnerIdType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimInnerIdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTrimInnerIdType(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires an IdType node and checks its argument count in CheckTrimInnerIdArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimInnerIdType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.IdType)) != null )
			{
				return CheckTrimInnerIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the frame through when the identifier node has exactly one argument. The name
		/// itself is not compared here but by the symbol-table query in IsLTrimInnerId.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrimInnerIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Direct shape of rule one: the term is a ParamListType node whose single item is a
		/// qualifying call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimDirectForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return MatchTrimDirectParamItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one item is allowed in the outer parameter list, and that item goes to
		/// MatchTrimDirectCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimDirectParamItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTrimDirectCall(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Requires the item to be a CallType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimDirectCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.CallType)) != null )
			{
				return MatchTrimDirectCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds and checks the callee through BindTrimDirectId. Each surviving frame then
		/// continues with the other arguments through label 8. A call with no arguments fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimDirectCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = BindTrimDirectId(exp.car, cframe, env, globals);
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 8, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument must follow the callee: for (Id, (ParamList s)) the parameter list
		/// goes on, while (Id) or (Id, p, q) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimDirectRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchTrimDirectParamList(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// The argument after the callee must be a ParamListType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimDirectParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return BindTrimDirectValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds P1 to the single item of that list; lists of zero or several items fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrimDirectValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		/// <summary>
		/// Same step as BindTrimInnerId for the direct chain: bind TheId first, then run label 7
		/// for the shape check and the name query.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrimDirectId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheId, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			solution = cframe;
			return solution.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 7, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Shape check, then label 6 runs IsLTrimDirectId for each frame that passed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrimDirectId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTrimDirectIdForm(exp, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 6, new object[] { env, globals }));
		}
		/// <summary>
		/// Same query as IsLTrimInnerId: the complete name of TheId from the symbol table, compared
		/// with VbaLTrimFunc by the EqualQuery closure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsLTrimDirectId(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable completeName = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.TheId).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			return env.lookupVariable(SymbolCatalog.EqualQuery).apply(completeName.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.VbaLTrimFunc).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Forwards unchanged to MatchTrimDirectIdType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimDirectIdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTrimDirectIdType(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires an IdType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimDirectIdType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.IdType)) != null )
			{
				return CheckTrimDirectIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts an identifier node with exactly one argument and returns the frame as it is; the
		/// name is checked later by label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrimDirectIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Round's argument binder. It has the same one-argument rule as BindTrimArguments, but
		/// stores the binding under SymbolCatalog.Expresion, the name RoundRules and its matchers
		/// read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRoundArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expresion, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		/// <summary>
		/// Delegates to RoundRules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateRound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RoundRules(env, globals);
		}
		/// <summary>
		/// Four rules are tried in order: a one-item parameter list, a parameter list of two or
		/// more items, a one-parameter call, and a two-parameter call. Both calls must target a dot
		/// node ending in the RoundName identifier. The order keeps one-item lists out of rule two,
		/// which would accept them with an empty places segment. Each rule emits a call of
		/// SystemName.MathName.RoundName on the value forced to DoubleType, adding a LongType
		/// places argument for the two-parameter forms. A term that fits none throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RoundRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The term is read from Expresion, the binding BindRoundArguments made.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp term = env.lookupVariable(SymbolCatalog.Expresion).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// BindRoundSingle binds Expresion again, this time to the list's sole item, inside the
			// frame adjoined below. The Expresion lookups in this branch go through that adjoined
			// environment.
			if ( (solution = MatchRoundSingle(term, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// Only the first answer frame is used.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) solution.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemId = env.lookupVariable(SymbolCatalog.IdKeyword);
				// The argument lists for SystemName, MathName, RoundName and CDblName are cached
				// in CompoundSlot090, 089, 088 and 087. All four Round branches share those slots,
				// so whichever branch runs first builds them.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound systemArgs = VbFunctionMap.CompoundSlot090 ?? (VbFunctionMap.CompoundSlot090 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.SystemName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemName = systemId.apply(systemArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mathArgs = VbFunctionMap.CompoundSlot089 ?? (VbFunctionMap.CompoundSlot089 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.MathName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathName = mathId.apply(mathArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable roundId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound roundArgs = VbFunctionMap.CompoundSlot088 ?? (VbFunctionMap.CompoundSlot088 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.RoundName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				// mathRound is DotKeyword applied to (Id MathName, Id RoundName). callee below
				// puts Id SystemName in front, giving the nested dot path SystemName . (MathName .
				// RoundName).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathRound = innerDot.apply(mathName.crossCons(roundId.apply(roundArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callee = dot.apply(systemName.crossCons(mathRound.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable value;
				// Applies the Asp closure to no arguments and compares the head of its answer with
				// Globals.FALSE by reference. Any other value selects the plainly forced double;
				// FALSE selects the CDblName wrapping in the else branch.
				if ( (object) env.lookupVariable(SymbolCatalog.Asp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					// value = ForceType(DoubleType(), Expresion).
					value = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expresion).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else
				{
					// value = FuncallKeyword(Id CDblName, ForceType(DoubleType(), Expresion)): the
					// same forced double, passed through a CDblName call.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblFuncall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblId = env.lookupVariable(SymbolCatalog.IdKeyword);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cdblArgs = VbFunctionMap.CompoundSlot087 ?? (VbFunctionMap.CompoundSlot087 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.CDblName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblName = cdblId.apply(cdblArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable asDouble = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expresion).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					value = cdblFuncall.apply(cdblName.crossCons(asDouble.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				// Result: FuncallKeyword(callee, value), a one-argument call of the rounding
				// member.
				return funcall.apply(callee.crossCons(value.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// Rule two: BindRoundWithPlaces binds Expresion to the first item and wraps every
			// later item in a SegmentAtom bound to NumDecimalPlaces. For the list (v, 2),
			// Expresion = v and the segment covers (2).
			if ( (solution = MatchRoundWithPlaces(term, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) solution.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound systemArgs = VbFunctionMap.CompoundSlot090 ?? (VbFunctionMap.CompoundSlot090 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.SystemName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemName = systemId.apply(systemArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mathArgs = VbFunctionMap.CompoundSlot089 ?? (VbFunctionMap.CompoundSlot089 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.MathName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathName = mathId.apply(mathArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable roundId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound roundArgs = VbFunctionMap.CompoundSlot088 ?? (VbFunctionMap.CompoundSlot088 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.RoundName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathRound = innerDot.apply(mathName.crossCons(roundId.apply(roundArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callee = dot.apply(systemName.crossCons(mathRound.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable value;
				// Same Asp test as in rule one, choosing between the plain and the
				// CDblName-wrapped double.
				if ( (object) env.lookupVariable(SymbolCatalog.Asp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					value = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expresion).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblFuncall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblId = env.lookupVariable(SymbolCatalog.IdKeyword);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cdblArgs = VbFunctionMap.CompoundSlot087 ?? (VbFunctionMap.CompoundSlot087 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.CDblName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblName = cdblId.apply(cdblArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable asDouble = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expresion).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					value = cdblFuncall.apply(cdblName.crossCons(asDouble.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				// The SegmentFirst closure is applied to a one-item list holding the
				// NumDecimalPlaces segment. Its result is forced to LongType on the next line to
				// form the places argument.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstPlace = env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.NumDecimalPlaces).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable places = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(firstPlace.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				// Result: FuncallKeyword(callee, value, places), the two-argument form.
				return funcall.apply(callee.crossCons(value.crossCons(places.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// Rule three: a CallType node whose first argument is a dot node ending in the
			// identifier RoundName. Its one remaining argument must be a one-item parameter list,
			// whose item is bound to Number. Here the value is built from Number rather than
			// Expresion.
			if ( (solution = MatchRoundCall(term, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// The frame from MatchRoundCall holds XSymbol and Number.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) solution.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound systemArgs = VbFunctionMap.CompoundSlot090 ?? (VbFunctionMap.CompoundSlot090 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.SystemName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemName = systemId.apply(systemArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mathArgs = VbFunctionMap.CompoundSlot089 ?? (VbFunctionMap.CompoundSlot089 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.MathName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathName = mathId.apply(mathArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable roundId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound roundArgs = VbFunctionMap.CompoundSlot088 ?? (VbFunctionMap.CompoundSlot088 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.RoundName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathRound = innerDot.apply(mathName.crossCons(roundId.apply(roundArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callee = dot.apply(systemName.crossCons(mathRound.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable value;
				if ( (object) env.lookupVariable(SymbolCatalog.Asp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					// Number, not Expresion: in the call shape, the operand to round is the
					// parameter-list item.
					value = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Number).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblFuncall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblId = env.lookupVariable(SymbolCatalog.IdKeyword);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cdblArgs = VbFunctionMap.CompoundSlot087 ?? (VbFunctionMap.CompoundSlot087 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.CDblName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblName = cdblId.apply(cdblArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable asDouble = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Number).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					value = cdblFuncall.apply(cdblName.crossCons(asDouble.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				return funcall.apply(callee.crossCons(value.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// Rule four: same call shape as rule three, but the parameter list must hold exactly
			// two items, bound to Number and Other; Other becomes the places argument.
			if ( (solution = MatchRoundCallWithPlaces(term, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// The frame holds XSymbol, Number and Other.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) solution.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound systemArgs = VbFunctionMap.CompoundSlot090 ?? (VbFunctionMap.CompoundSlot090 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.SystemName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable systemName = systemId.apply(systemArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mathArgs = VbFunctionMap.CompoundSlot089 ?? (VbFunctionMap.CompoundSlot089 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.MathName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathName = mathId.apply(mathArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable roundId = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound roundArgs = VbFunctionMap.CompoundSlot088 ?? (VbFunctionMap.CompoundSlot088 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.RoundName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable mathRound = innerDot.apply(mathName.crossCons(roundId.apply(roundArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callee = dot.apply(systemName.crossCons(mathRound.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable value;
				if ( (object) env.lookupVariable(SymbolCatalog.Asp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					value = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Number).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblFuncall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblId = env.lookupVariable(SymbolCatalog.IdKeyword);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cdblArgs = VbFunctionMap.CompoundSlot087 ?? (VbFunctionMap.CompoundSlot087 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.CDblName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cdblName = cdblId.apply(cdblArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable asDouble = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DoubleType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Number).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					value = cdblFuncall.apply(cdblName.crossCons(asDouble.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				// places = ForceType(LongType(), Other), the second parameter of the call.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable places = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Other).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				return funcall.apply(callee.crossCons(value.crossCons(places.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// Reached when no rule matched, such as an empty parameter list or a call whose
			// parameter list holds three items. The exception carries
			// VbFunctionMap.MatchCaseMarker.
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) VbFunctionMap.MatchCaseMarker);
		}
		/// <summary>
		/// Rule four's matcher: requires a CallType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundCallWithPlaces(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.CallType)) != null )
			{
				return MatchRoundCallWithPlacesArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must be the dot target checked by MatchRoundTargetWithPlaces. Each
		/// frame it yields goes through label 4 with the remaining arguments. A call with no
		/// arguments fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundCallWithPlacesArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchRoundTargetWithPlaces(exp.car, cframe, env, globals);
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 4, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument may follow the target, and it must be a parameter list; otherwise
		/// the result is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundRestWithPlaces(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchRoundPairParams(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Requires ParamListType before the two items are bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundPairParams(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return BindRoundNumberAndPlaces(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// When the list has exactly two items, as counted through Length, binds Number to the
		/// first and Other to the second. (n, 2) gives Number = n and Other = 2; a one-item or
		/// three-item list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRoundNumberAndPlaces(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp.Length() == 2) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Number, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Other, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a DotType node for the call target.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundTargetWithPlaces(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.DotType)) != null )
			{
				return MatchRoundTargetWithPlacesArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds XSymbol to the dot node's first part, then requires exactly one more part, an
		/// identifier named RoundName. (x, Id RoundName) matches; (x) or (x, a, b) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundTargetWithPlacesArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				// XSymbol is bound before the name check; a failed check discards this frame along
				// with its binding.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The negated test passes only when exactly one part remains after the first.
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return MatchRoundNameWithPlaces(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundNameWithPlaces(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.IdType)) != null )
			{
				return CheckRoundNameWithPlaces(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for an identifier node with a single argument that is equal, by equalp, to
		/// VbFunctionMap.RoundName. Unlike the Trim chain, the name is compared literally here
		/// rather than through the symbol table.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRoundNameWithPlaces(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The condition is negated: success needs a non-empty list, no second element and an
			// equalp match.
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.RoundName)) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule three's matcher: requires a CallType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.CallType)) != null )
			{
				return MatchRoundCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same as MatchRoundCallWithPlacesArgs, but continues through label 3, whose parameter
		/// list must hold one item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				// The frames bind XSymbol; the arguments after the target ride in state for label
				// 3.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchRoundTarget(exp.car, cframe, env, globals);
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 3, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument after the target, and it must be a parameter list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchRoundSingleParam(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Requires ParamListType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundSingleParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return BindRoundNumber(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Number to the sole parameter; zero or several parameters fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRoundNumber(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Number, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		/// <summary>
		/// Requires a DotType target; same check as MatchRoundTargetWithPlaces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.DotType)) != null )
			{
				return MatchRoundTargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds XSymbol to the dot node's first part and passes the second part, which must be the
		/// last, to MatchRoundName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundTargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return MatchRoundName(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires an IdType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.IdType)) != null )
			{
				return CheckRoundName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same literal check as CheckRoundNameWithPlaces: one argument, equalp to RoundName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRoundName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.RoundName)) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule two's matcher: requires a ParamListType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundWithPlaces(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return BindRoundWithPlaces(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one item. The first is bound to Expresion, and the rest, possibly empty,
		/// becomes the places segment. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRoundWithPlaces(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				// The first parameter is the value to round.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expresion, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp is now the tail after the first item and is passed as both the cursor and the
			// segment start.
			return BindRoundPlacesSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the remaining items in a SegmentAtom that runs to Compound.nil and binds it to
		/// NumDecimalPlaces. Nothing is checked, so this step returns the extended frame for any
		/// tail; for the list (v, 2, 3), the segment covers (2, 3).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRoundPlacesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NumDecimalPlaces, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Rule one's matcher: requires a ParamListType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoundSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return BindRoundSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Expresion to the item of a one-item list. Empty or longer lists fail, which sends
		/// lists of two or more items on to rule two.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRoundSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expresion, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// RmDir's binder: one argument bound to Expression, as in BindTrimArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRmDirArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		/// <summary>
		/// Delegates to RmDirRules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateRmDir(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RmDirRules(env, globals);
		}
		/// <summary>
		/// Single rule: if the term matches a parameter-list shape or a call shape that binds Path,
		/// emit a call of the RmDirFunc identifier with Path passed through ForceToScalar;
		/// otherwise return Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RmDirRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp term = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first answer frame is adjoined; it supplies Path.
			if ( (solution = MatchRmDirForms(term, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) solution.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable callKeyword = env.lookupVariable(SymbolCatalog.CallKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
				// Argument list holding RmDirFunc, cached in CompoundSlot091 on first use.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rmDirArgs = VbFunctionMap.CompoundSlot091 ?? (VbFunctionMap.CompoundSlot091 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.RmDirFunc, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rmDirName = idKeyword.apply(rmDirArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				// ForceToScalar is applied to a one-item list holding Path, and its result is the
				// single argument of the emitted call.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable scalarPath = env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.Path).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				return callKeyword.apply(rmDirName.crossCons(scalarPath.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// No shape matched; the caller gets Compound.nil rather than an exception, unlike
			// RoundRules.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Interleaves two shapes, both starting from the same incoming frame. The one-item
		/// parameter-list shape is matched immediately. The call shape is deferred in a
		/// GenericPromise under label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRmDirForms(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame firstAnswer = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondAnswer = null;
			secondAnswer = MatchRmDirParamList(exp, cframe, env, globals);
			return secondAnswer.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 2, new object[] { exp, firstAnswer, env, globals }));
		}
		/// <summary>
		/// Promise target for label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRmDirCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRmDirCall(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires a CallType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRmDirCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.CallType)) != null )
			{
				return MatchRmDirCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Steps over the first call argument unchecked and requires a second argument that is a
		/// one-item parameter list binding Path. The rest is handed to label 1. (f, (ParamList p),
		/// e) binds Path = p and scans (e); fewer than two arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRmDirCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchRmDirCallParamList(exp.car, cframe, env, globals);
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 1, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the trailing scan at the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRmDirRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRmDirSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as MatchTrimNestedSegment, re-entering through label 0 when an item yields
		/// several answers. Every item is accepted, so the scan reaches the end and succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRmDirSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = cframe;
			for( ; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ; )
			{
				if ( (solution = MatchRmDirSegmentItem(exp.car, newFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if ( !solution.isSingletonStream() )
					{
						return solution.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 0, new object[] { exp, iseg, env, globals }));
					}
					newFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) solution.getHead();
				}
				else
				{
					// A failed item leaves a non-empty cursor, so CheckRmDirSegmentEnd fails.
					return CheckRmDirSegmentEnd(exp, cframe, env, globals);
				}
			}
			return CheckRmDirSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts any trailing item and returns the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRmDirSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds only on an exhausted list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRmDirSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the call's second argument to be a ParamListType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRmDirCallParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return BindRmDirCallPath(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Path to the sole item; empty or longer lists fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRmDirCallPath(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Path, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Direct shape: the term itself is a ParamListType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRmDirParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return BindRmDirPath(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Path to the sole item of the list; (p) gives Path = p, while (p, q) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRmDirPath(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Path, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// RightB's binder: one argument bound to Expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRightBArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		}
		/// <summary>
		/// Delegates to RightBRules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateRightB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RightBRules(env, globals);
		}
		/// <summary>
		/// Matches a two-item parameter list, binding Str and Len, and returns the helper call
		/// built by EmitRightBCall; any other term gives Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RightBRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp term = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( (solution = MatchRightBParamList(term, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// The adjoined frame supplies Str and Len to EmitRightBCall.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) solution.getHead());
				return EmitRightBCall(env, globals);
			}
			// MatchAnyRightB hands back its frame without reading the term; this branch and the
			// last line both return Compound.nil.
			if ( (solution = MatchAnyRightB(term, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Catch-all matcher: returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyRightB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Forces Str to StringType and Len to LongType and stores each under StrRes and LenRes in
		/// env. It then calls the FunCall entry of the Helpers value with (StringsHelperName,
		/// RightBMemberName, StrRes, LenRes). forceAllSolutions is called on what each
		/// defineVariable returns. The definitions must come first because the final lookups of
		/// StrRes and LenRes read them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitRightBCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// typedStr = ForceType(StringType(), Str).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typedStr = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Str).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.StrRes, typedStr)).forceAllSolutions();
			// typedLen = ForceType(LongType(), Len).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typedLen = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Len).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.LenRes, typedLen)).forceAllSolutions();
			// the_sexecuting yields a callable for FunCall on the Helpers value. It is applied to
			// the helper name, the member name and the two stored values, in that order.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.FunCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.StringsHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbFunctionMap.RightBMemberName).crossCons(env.lookupVariable(SymbolCatalog.StrRes).crossCons(env.lookupVariable(SymbolCatalog.LenRes).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Requires a ParamListType node.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightBParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.ParamListType)) != null )
			{
				return BindRightBParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two items, counted through Length: Str binds the first and Len the
		/// second. (s, 3) gives Str = s and Len = 3; (s) or (s, 3, x) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRightBParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp.Length() == 2) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Str, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Len, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Re-entry point for the GenericPromise and GenericInternalFunction objects created above.
		/// label picks the step, and state holds the values captured when the helper was made, in
		/// the order shown at each creation site. arg is the stream element being processed,
		/// usually a candidate frame. Promise labels 15 and 2 ignore arg and take their frame from
		/// state. A label with no case leaves result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable query;
			switch (label)
			{
			// Label 15: the deferred nested Trim shape from MatchTrimCallForms.
			case 15:
				result = MatchTrimNestedForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Label 14: trailing arguments of the nested Trim call, with arg as the frame from the
			// parameter-list match.
			case 14:
				result = MatchTrimNestedRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Label 13: resumes the nested Trim segment scan for one of several item answers.
			case 13:
				result = MatchTrimNestedSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Label 12: the rest of the inner Trim call after the callee.
			case 12:
				result = MatchTrimInnerRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Label 11: callee shape check for the inner Trim call; state[0] is the callee, and
			// arg is the frame holding TheId.
			case 11:
				result = CheckTrimInnerId((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Label 10: name query for the inner Trim callee, run in the captured env adjoined
			// with the candidate frame so that TheId resolves.
			case 10:
				query = IsLTrimInnerId(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				// No answer from the query drops the frame.
				if ( query == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ( query.isSingletonStream() )
				{
					// With one answer, the query is compared with Globals.FALSE by reference. Any
					// other value returns the frame in arg unchanged; FALSE drops it.
					if ( (object) query != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
					{
						return arg;
					}
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Reached only when the query yields several answers.
					return query.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 9, new object[] { arg }));
				}
				break;
			// Filters one answer of a multi-valued query: a non-FALSE value keeps the saved frame
			// in state[0], FALSE drops it.
			case 9:
				if ( (object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			// Label 8: the rest of the direct Trim call after the callee.
			case 8:
				result = MatchTrimDirectRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Label 7: callee shape check for the direct Trim call.
			case 7:
				result = CheckTrimDirectId((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Label 6: same name query and filtering as label 10, for the direct chain; several
			// answers go through label 5.
			case 6:
				query = IsLTrimDirectId(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				if ( query == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ( query.isSingletonStream() )
				{
					if ( (object) query != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
					{
						return arg;
					}
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return query.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 5, new object[] { arg }));
				}
				break;
			// Label 5: same per-answer filter as label 9, keeping the frame saved in state[0]
			// unless the answer is FALSE.
			case 5:
				if ( (object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			// Label 4: parameter list of a two-parameter Round call.
			case 4:
				result = MatchRoundRestWithPlaces((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Label 3: parameter list of a one-parameter Round call.
			case 3:
				result = MatchRoundRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Label 2: the deferred RmDir call shape.
			case 2:
				result = MatchRmDirCallForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			// Label 1: trailing arguments of the RmDir call.
			case 1:
				result = MatchRmDirRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			// Label 0: resumes the RmDir segment scan.
			case 0:
				result = MatchRmDirSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Selects the rule set in apply: 3 runs TranslateTrim, 2 TranslateRound, 1 TranslateRmDir
		/// and 0 TranslateRightB. The constructor sets it, and getcopy carries it into copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Passes env to the ClosureAtom base; the globals parameter is not stored.
		/// </summary>
		public CellSelector(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Binds args with the binder for closureid and, on success, runs the matching translation
		/// in env adjoined with the new frame. A failed binding, meaning not exactly one argument,
		/// falls back on exp. The CallXOperator symbol object gives the empty stream, any other
		/// SymbolAtom is returned as it is, and anything else throws OutOfTheLanguageException. An
		/// id outside 0 to 3 leaves bindings null, so neither path runs and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			// Each case binds first and translates only if the binder did not return the empty
			// stream.
			switch (closureid)
			{
			case 3:
				bindings = BindTrimArguments(args, env, globals);
				if ( bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					// Adjoining the one-binding frame to the closure's own env is what lets
					// TrimRules find Expression.
					result = TranslateTrim(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) bindings.getHead()), globals);
				}
				break;
			case 2:
				bindings = BindRoundArguments(args, env, globals);
				if ( bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					result = TranslateRound(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) bindings.getHead()), globals);
				}
				break;
			case 1:
				bindings = BindRmDirArguments(args, env, globals);
				if ( bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					result = TranslateRmDir(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) bindings.getHead()), globals);
				}
				break;
			case 0:
				bindings = BindRightBArguments(args, env, globals);
				if ( bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					result = TranslateRightB(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) bindings.getHead()), globals);
				}
				break;
			}
			// Fallback for a failed binding only; a translation that ran is left alone even when
			// it returned Compound.nil.
			if ( bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// Compared by reference with the CallXOperator symbol.
				if ( (object) exp == (object) SymbolCatalog.CallXOperator )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
				{
					result = exp;
				}
				else
				{
					// Neither the operator symbol nor any symbol atom, so the expression is
					// reported as outside the language.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Makes a new instance with the same closureid over a different env; globals is passed as
		/// null, which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new CellSelector(closureid, env, null);
		}
	}
}
