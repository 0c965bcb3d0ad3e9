/*
 * Pattern-matching closures for a stream-based evaluator check the shape of s-expressions, record
 * the matched parts as bindings in frames, and then evaluate bodies in environments extended by
 * those frames. Each matcher takes an expression and a frame. On success it returns a frame with
 * the new bindings, and on failure it returns the sentinel KStream.theEmptyStream, which callers
 * detect by reference comparison. The Evaluate* methods take the first matching frame, adjoin it
 * to the environment and build calls through runtime functions looked up by keyword. Matches that
 * can have several solutions are combined lazily, using GenericPromise or GenericInternalFunction
 * objects that carry a numeric selector and the captured arguments.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures11
{
[Serializable]
public partial class AmbClosure : ClosureAtom
{
	/// <summary>
	/// Accepts only a one-element list and binds its single element to Expression in a fresh frame.
	/// For example, (x) yields a frame with Expression bound to x, while () or (x y) yields the
	/// empty stream. The frame itself is returned as the Flowable result, and callers read it back
	/// with getHead.
	/// </summary>
	public Flowable MakeSingleFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The nil test comes first, so cdr is never read on the empty list.
		if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding((new Binding(((SymbolAtom)(KeywordSymbols.Expression)), ((Flowable)(exp.car)))));
		return cframe;
	}
	public Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		return EvaluateQueryBody(env, globals);
	}
	public Flowable EvaluateQueryBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// Reads the head of whatever value is currently bound to Expression in the environment.
		Sexp exp_bottom = env.lookupVariable(((SymbolAtom)(KeywordSymbols.Expression))).getHead();
		Flowable seg = null;
		Frame null_framer = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The cast to object forces a reference comparison against the shared empty-stream
		// sentinel.
		if ((object)(seg=InterleaveWithDelayed(exp_bottom, null_framer, env, globals))!=KStream.theEmptyStream)
		{
			// Only the head frame of the match stream is adjoined, so later interleaved solutions
			// are not used here.
			env = env.adjoin(((Frame)(object)(seg.getHead())));
		}
		else
		{
			seg = null_framer;
			// A failed match returns Compound.nil rather than the empty stream.
			return Compound.nil;
		}
		// The one-element argument list is built on the first call and stored in a static slot on
		// VisualBasicAliasTable, and later calls reuse that same list.
		Compound lower_args = VisualBasicAliasTable.LeftBCompound;
		if (lower_args == null)
		{
			lower_args = new Compound(((Sexp)(VisualBasicAliasTable.ToLowerName)), Compound.nil);
			VisualBasicAliasTable.LeftBCompound = lower_args;
		}
		// The call is built from the inside out. StringType is applied to no arguments, ForceType
		// is applied to that result and the Str value, Id is applied to the cached list, Dot is
		// applied to the forced value and the Id result, and Funcall is applied to the Dot result.
		// crossCons prepends each value to the argument list.
		return env.lookupVariable(((SymbolAtom)(KeywordSymbols.FuncallKeyword))).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(((SymbolAtom)(KeywordSymbols.ForceType))).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Str).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(lower_args, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// The first branch is computed eagerly by ExtractFirstForm, and the other branches are
	/// deferred in a promise with selector 34 that captures the incoming frame. The interleave call
	/// alternates between the two streams.
	/// </summary>
	public Flowable InterleaveWithDelayed(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		Frame ocframe = cframe;
		Flowable olseg = null;
		olseg = ExtractFirstForm(exp, cframe, env, globals);
		return olseg.interleave(new GenericPromise(this, 34, new object[] { exp, ocframe, env, globals }));
	}
	public Flowable MatchClauses(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		return MatchClausesCore(exp, cframe, env, globals);
	}
	public Flowable MatchClausesCore(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// wfeFunctorCheckExpression yields null when the functor is not CallType. Otherwise only
		// the argument list (the cdr) is passed on.
		if (((exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CallType))))!=null))
		{
			return FlatMapRest((((Compound)(object)(((Compound)(object)(exp)))))!=null?(((Compound)(object)(((Compound)(object)(exp)))).cdr):((Compound)(null)), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Needs at least two elements. The first element is skipped, a binding is extracted from the
	/// second, and each resulting frame is flat-mapped through internal function 33 together with
	/// the remaining elements. For example, with (a b c), a is skipped, b goes to
	/// ExtractBindingForm, and (c) is captured for the continuation.
	/// </summary>
	public Flowable FlatMapRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		bool goon = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!goon)
		{
			exp = exp.cdr;
		}
		else
		{
			// An empty argument list has nothing to skip, so the match fails.
			return KStream.theEmptyStream;
		}
		goon = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!goon)
		{
			Flowable seg = ExtractBindingForm(exp.car, cframe, env, globals);
			GenericInternalFunction internal_ref = new GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals });
			return ((Flowable)(seg)).flatmap(internal_ref);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable CollectAllFrames(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		return CollectFramesFrom(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Walks the list element by element. While each step yields a single frame, the loop continues
	/// with that frame. When a step yields several frames, the rest of the list and the starting
	/// list iseg are handed to internal function 32 through flatmap, and the method returns.
	/// </summary>
	public Flowable CollectFramesFrom(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		Flowable result = null;
		Frame fcframe = cframe;
		while ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			// ReturnFrame returns the frame it is given, so this test fails only when that frame
			// is the empty-stream sentinel itself.
			if ((object)(result=ReturnFrame(exp.car, fcframe, env, globals))!=KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					fcframe = ((Frame)(object)(result.getHead()));
				}
				else
				{
					GenericInternalFunction internal_ref = new GenericInternalFunction(this, 32, new object[] { exp, ((Compound)(iseg)), env, globals });
					return ((Flowable)(result)).flatmap(internal_ref);
				}
			}
			else
			{
				return FinishFrames(exp, cframe, env, globals);
			}
		}
		// After the loop, exp is nil, so FinishFrames returns the frame that was originally passed
		// in.
		return FinishFrames(exp, cframe, env, globals);
	}
	/// <summary>
	/// Ignores the expression and the environment and returns the frame unchanged.
	/// </summary>
	public Flowable ReturnFrame(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		return cframe;
	}
	public Flowable FinishFrames(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// Succeeds only when every element has been consumed.
		if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return (cframe);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ExtractBindingForm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// Same as the CallType check, but it requires the ParamListType functor.
		if (((exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType))))!=null))
		{
			return AddBindingFromForm((((Compound)(object)(((Compound)(object)(exp)))))!=null?(((Compound)(object)(((Compound)(object)(exp)))).cdr):((Compound)(null)), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable AddBindingFromForm(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// The argument list must have exactly one element, and that element is bound to Str. Lists
		// of any other length fail.
		if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding((new Binding(((SymbolAtom)(KeywordSymbols.Str)), ((Flowable)(exp.car)))));
		return cframe;
	}
	public Flowable ExtractFirstForm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		if (((exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType))))!=null))
		{
			return AddFirstBinding((((Compound)(object)(((Compound)(object)(exp)))))!=null?(((Compound)(object)(((Compound)(object)(exp)))).cdr):((Compound)(null)), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Same checks and the same Str binding as AddBindingFromForm. It is reached through
	/// ExtractFirstForm instead.
	/// </summary>
	public Flowable AddFirstBinding(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding((new Binding(((SymbolAtom)(KeywordSymbols.Str)), ((Flowable)(exp.car)))));
		return cframe;
	}
	/// <summary>
	/// Same as MakeSingleFrame: a one-element list becomes a frame with Expression bound to that
	/// element.
	/// </summary>
	public Flowable MakeArgumentFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return KStream.theEmptyStream;
		}
		a = a.addBinding((new Binding(((SymbolAtom)(KeywordSymbols.Expression)), ((Flowable)(exp.car)))));
		return a;
	}
	public Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		return EvaluateConditionChain(env, globals);
	}
	/// <summary>
	/// Tries four matchers in a fixed order, and the first one that returns a frame decides which
	/// body runs. Earlier patterns therefore take precedence over later ones. If none of them
	/// match, the result is Compound.nil.
	/// </summary>
	public Flowable EvaluateConditionChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		Sexp c_exp = env.lookupVariable(((SymbolAtom)(KeywordSymbols.Expression))).getHead();
		Flowable seg = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((object)(seg=ExpandAlternatives(c_exp, cframe, env, globals))!=KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)(object)(seg.getHead())));
			return DefineQueryRule(env, globals);
		}
		if ((object)(seg=MatchSecondAlternative(c_exp, cframe, env, globals))!=KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)(object)(seg.getHead())));
			return EvaluateSecondAlternative(env, globals);
		}
		if ((object)(seg=MatchThirdAlternative(c_exp, cframe, env, globals))!=KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)(object)(seg.getHead())));
			return Evaluate(env, globals);
		}
		if ((object)(seg=MatchFilterForm(c_exp, cframe, env, globals))!=KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)(object)(seg.getHead())));
			return EvaluateNegation(env, globals);
		}
		seg = PairFrame.nil;
		return Compound.nil;
	}
	/// <summary>
	/// Defines ArrayType as the result of applying the executor for GetType over the SymbolTable
	/// value to a list holding the ArrayRef value. forceAllSolutions makes each definition take
	/// effect right away.
	/// </summary>
	public Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		((Sexp)(env.defineVariable(((SymbolAtom)(KeywordSymbols.ArrayType)), Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(((SymbolAtom)(KeywordSymbols.GetType)), env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.ArrayRef).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
		// Uses the same lazy static caching as in EvaluateQueryBody. Result is then defined as
		// Funcall of a Dot call, which combines the ArrayRef value forced to an
		// ArrayInconsistentDimensionsType of Variant with Id of the cached list, and the
		// simplified difference of the Dimension value (forced to Long) minus one.
		Compound lower_args = VisualBasicAliasTable.LeftCompound;
		if (lower_args == null)
		{
			lower_args = new Compound(((Sexp)(VisualBasicAliasTable.GetLowerBoundName)), Compound.nil);
			VisualBasicAliasTable.LeftCompound = lower_args;
		}
		((Sexp)(env.defineVariable(((SymbolAtom)(KeywordSymbols.Result)), env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(((SymbolAtom)(KeywordSymbols.ForceType))).apply(env.lookupVariable(((SymbolAtom)(KeywordSymbols.ArrayInconsistentDimensionsType))).apply(env.lookupVariable(((SymbolAtom)(KeywordSymbols.VariantType))).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ArrayRef).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(lower_args, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(KeywordSymbols.MinusKeyword).apply(env.lookupVariable(((SymbolAtom)(KeywordSymbols.ForceType))).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Dimension).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)(VisualBasicAliasTable.OneValue)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
		// not_satisfied is TRUE exactly when IsSatisfied returns FALSE. TestNegatedForm is
		// evaluated only in that case, and if it returns TRUE as well, Result is replaced by
		// Result plus one. For example, if IsSatisfied is FALSE and TestNegatedForm is TRUE, a
		// Result of Dimension−1 becomes Dimension. In every other case Result stays as first
		// defined.
		Flowable not_satisfied = ((object)(IsSatisfied(env, globals).getHead())!=Globals.FALSE)?Globals.FALSE:Globals.TRUE;
		(((object)((((object)(not_satisfied.getHead())==Globals.FALSE)?Globals.FALSE:TestNegatedForm(env, globals)).getHead())==Globals.FALSE)?Globals.TRUE:env.setVariable(((SymbolAtom)(KeywordSymbols.Result)), env.lookupVariable(KeywordSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(KeywordSymbols.PlusKeyword).apply(env.lookupVariable(((SymbolAtom)(KeywordSymbols.Result))).crossCons(((Sexp)(VisualBasicAliasTable.OneValue)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		return env.lookupVariable(((SymbolAtom)(KeywordSymbols.Result)));
	}
	public Flowable IsSatisfied(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// Tests the value bound to ArrayType, which EvaluateNegation defines just before calling
		// this method.
		Sexp c_exp = env.lookupVariable(((SymbolAtom)(KeywordSymbols.ArrayType))).getHead();
		Flowable seg = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((object)(seg=CheckSatisfiedForms(c_exp, cframe, env, globals))!=KStream.theEmptyStream)
		{
			return Globals.TRUE;
		}
		seg = PairFrame.nil;
		return Globals.FALSE;
	}
	public Flowable CheckSatisfiedForms(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		if (((exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ArrayInconsistentDimensionsType))))!=null))
		{
			return ReturnIfSingle((((Compound)(object)(((Compound)(object)(exp)))))!=null?(((Compound)(object)(((Compound)(object)(exp)))).cdr):((Compound)(null)), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// This is the reverse of the length check in AddBindingFromForm. A single argument returns the
	/// frame unchanged, without adding any binding.
	/// </summary>
	public Flowable ReturnIfSingle(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return (cframe);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable TestNegatedForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// Returns TRUE if the negation branch produces at least one solution. It checks only
		// whether a solution exists, and the solution itself is not kept.
		Sexp c_exp = env.lookupVariable(((SymbolAtom)(KeywordSymbols.ArrayType))).getHead();
		Flowable seg = null;
		Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((object)(seg=InterleaveNegationBranch(c_exp, cframe, env, globals))!=KStream.theEmptyStream)
		{
			return Globals.TRUE;
		}
		seg = PairFrame.nil;
		return Globals.FALSE;
	}
	public Flowable InterleaveNegationBranch(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		Frame ocframe = cframe;
		Flowable olseg = null;
		// The stream from RequireNoRestMatch is passed through FilterExtended first. The filtered
		// result is then interleaved with a deferred branch, selector 31, that captures the same
		// expression and frame.
		olseg = FilterExtended(RequireNoRestMatch(exp, cframe, env, globals), env, globals);
		return olseg.interleave(new GenericPromise(this, 31, new object[] { exp, ocframe, env, globals }));
	}
}
}
