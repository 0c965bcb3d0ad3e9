/*
 * Evaluates a closure that builds an expression for the lower bound of an array reference,
 * choosing its form from pattern tests on the array's inner type and possibly adding one to it.
 * Evaluate first stores the inner type under ArrayType. The three Test*Head methods each read that
 * binding's head, run a chain of matcher methods from an empty frame and report TRUE when the
 * result is not KStream.theEmptyStream. Each matcher passes a Frame along, extends it with
 * bindings and returns the frame, a stream of frames, or the empty stream on failure.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace  Zenletia.VBUpgrade.Closures11 
{
	public partial class AmbClosure
		:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Steps run in a fixed order: ArrayType is defined from the symbol table's type for
		/// ArrayRef, the unify test picks the form bound to Result, and only when the primary
		/// pattern fails and the secondary one matches is Result rebound to the simplified Result
		/// plus OneValue.
		/// </summary>
		public Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable(KeywordSymbols.ArrayType, env.lookupVariable(KeywordSymbols.GetInnerType).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.GetType,env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.ArrayRef).crossCons(Compound.nil), null,globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable v593;
			// Whether the head unifies decides whether ArrayRef is used through ToRes as it is, or
			// is first forced to an inconsistent-dimensions Variant array type.
			if (TestUnifyHead(env, globals).getHead() != Globals.FALSE)
			{
				// LeftCompound is a shared static on VisualBasicAliasTable, built once from
				// GetLowerBoundName and reused by later evaluations and by both branches.
				if (VisualBasicAliasTable.LeftCompound == null)
				{
					VisualBasicAliasTable.LeftCompound = new Compound((Sexp)VisualBasicAliasTable.GetLowerBoundName, Compound.nil);
				}
				v593 = env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.ArrayRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.LeftCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)VisualBasicAliasTable.ZeroValue).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				if (VisualBasicAliasTable.LeftCompound == null)
				{
					VisualBasicAliasTable.LeftCompound = new Compound((Sexp)VisualBasicAliasTable.GetLowerBoundName, Compound.nil);
				}
				// Same funcall and dot shape as the other branch, with ZeroValue as the argument;
				// only the receiver differs, being ForceType applied to an
				// ArrayInconsistentDimensionsType of a fresh VariantType and to ArrayRef.
				v593 = env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.ArrayInconsistentDimensionsType).apply(env.lookupVariable(KeywordSymbols.VariantType).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ArrayRef).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.LeftCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)VisualBasicAliasTable.ZeroValue).crossCons(Compound.nil)), null, globals);
			}
			((Sexp)env.defineVariable(KeywordSymbols.Result, v593)).forceAllSolutions();

			// Holds the inverted result of the primary test, so secondary matching is tried only
			// when the primary pattern fails.
			Flowable notPrimary;
			if (TestPrimaryHead(env, globals).getHead() != Globals.FALSE)
			{
				notPrimary = Globals.FALSE;
			}
			else
			{
				notPrimary = Globals.TRUE;
			}
			// Short-circuits: when the primary pattern matched, TestSecondaryHead is never run and
			// Result keeps the value defined above.
			Flowable secondary = (notPrimary.getHead() == Globals.FALSE) ? Globals.FALSE : TestSecondaryHead(env, globals);
			((secondary.getHead() == Globals.FALSE)?
Globals.TRUE:
env.setVariable(KeywordSymbols.Result, env.lookupVariable(KeywordSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(KeywordSymbols.PlusKeyword).apply(env.lookupVariable(KeywordSymbols.Result).crossCons(((Sexp)VisualBasicAliasTable.OneValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null,globals))).forceAllSolutions();

			// Result is looked up again rather than returning v593, so the possible setVariable
			// update above is returned.
			return env.lookupVariable(KeywordSymbols.Result);
		}
		/// <summary>
		/// TRUE when the ArrayType head is an ArrayInconsistentDimensionsType form with exactly one
		/// argument.
		/// </summary>
		public Flowable TestPrimaryHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
Sexp topExp = env.lookupVariable(KeywordSymbols.ArrayType).getHead();Frame frame = PairFrame.nil;
Flowable finalFrame = MatchTail(topExp, frame, env, globals);

			if (finalFrame != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable MatchTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
// A null result means exp lacks the ArrayInconsistentDimensionsType functor; otherwise its cdr is
// the argument list handed to MatchEnd.
Sexp pt243 = 
Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ArrayInconsistentDimensionsType)
;
if(pt243 != null) {
return MatchEnd(((Compound)pt243).cdr, cframe,env,globals);
} else { return KStream.theEmptyStream;}

		}
		public Flowable MatchEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
// The condition reduces to exp being non-empty with an empty cdr, so exactly one argument matches:
// (T) returns the frame, while () or (T U) return the empty stream.
if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
{
				return cframe;
				}

			return KStream.theEmptyStream;


		}
		/// <summary>
		/// TRUE when MatchAll yields any frame for the ArrayType head.
		/// </summary>
		public Flowable TestSecondaryHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
Sexp topExp = env.lookupVariable(KeywordSymbols.ArrayType).getHead();Frame frame = PairFrame.nil;
Flowable finalFrame = MatchAll(topExp, frame, env, globals);

			if (finalFrame != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable MatchAll(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
// cframe2 keeps the incoming frame so the deferred branch (promise 24, with exp, env and globals)
// starts from the same bindings; its stream is interleaved with the direct MatchExpression result.
Frame cframe2 = cframe;Flowable finalFrame = MatchExpression(exp, cframe, env, globals);

			return finalFrame.interleave(new GenericPromise(this, 24, new object[] { exp, cframe2, env, globals }));
		}
		/// <summary>
		/// Negation first, then the constraint: the frame survives only when MatchFirst fails on
		/// exp and BuildConstraint then holds under that frame.
		/// </summary>
		public Flowable SolveMatch(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveMatch(RequireNoMatch(exp,cframe,env, globals),env,globals);

		}
		public Flowable ResolveMatch(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
// An empty match result short-circuits to the empty stream without evaluating the constraint.
if (matchresult != KStream.theEmptyStream)
{
				Flowable _theStatement;

_theStatement = BuildConstraint(env.adjoin((Frame)matchresult), globals);
// Three outcomes: an empty constraint stream fails; a singleton keeps matchresult unless it is
// FALSE; any other stream is flatmapped through function 23, which carries matchresult.
return ((_theStatement == KStream.theEmptyStream)?KStream.theEmptyStream: ((_theStatement.isSingletonStream())? ((_theStatement != Globals.FALSE)? matchresult: KStream.theEmptyStream) : _theStatement.flatmap(new GenericInternalFunction(this, 23, new object[] { matchresult }))));
			}

			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Evaluated in env adjoined with the match frame, so any bindings from the frame are
		/// visible to the EqualQuery on OptionsBase and OneValue.
		/// </summary>
		public Flowable BuildConstraint(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.OptionsBase).crossCons(((Sexp)VisualBasicAliasTable.OneValue).crossCons(Compound.nil)), null, globals);

		}
		/// <summary>
		/// Negation as failure: any frame from MatchFirst makes this fail, and otherwise the
		/// unchanged incoming frame is returned.
		/// </summary>
		public Flowable RequireNoMatch(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(MatchFirst(exp, cframe, env,globals) != 
KStream.theEmptyStream){return KStream.theEmptyStream;
				}

			return cframe;


		}
		public Flowable MatchFirst(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
Sexp pt244 = 
Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.AmpArray)
;
if(pt244 != null) {
return MatchSequence(((Compound)pt244).cdr, cframe,env,globals);
} else { return KStream.theEmptyStream;}

		}
		/// <summary>
		/// Needs at least two arguments: the first is bound to AType, the second must pass
		/// MatchCar, and the remaining arguments go to function 22 through flatmap; zero or one
		/// argument yields the empty stream.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.AType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				return MatchCar(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchCompound(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
return MakeSegmentBinding(exp, exp, cframe,env,globals);

		}
		/// <summary>
		/// Binds Rest to a segment over the whole exp list and returns the extended frame;
		/// assigning cframe affects only this local.
		/// </summary>
		public Flowable MakeSegmentBinding(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, new SegmentAtom(exp,Compound.nil)));

		}
		/// <summary>
		/// Accepts only a ToType form, passing its arguments to MatchPair2.
		/// </summary>
		public Flowable MatchCar(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
Sexp pt245 = 
Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ToType)
;
if(pt245 != null) {
return MatchPair2(((Compound)pt245).cdr, cframe,env,globals);
} else { return KStream.theEmptyStream;}

		}
		public Flowable MatchPair2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
// Any two arguments match, whatever their values; other counts fail.
if (exp.Length() == 2L)
{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Same AmpArray check as MatchFirst, but continues with MatchList, whose second argument
		/// is checked more strictly.
		/// </summary>
		public Flowable MatchExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
Sexp pt246 = 
Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.AmpArray)
;
if(pt246 != null) {
return MatchList(((Compound)pt246).cdr, cframe,env,globals);
} else { return KStream.theEmptyStream;}

		}
		/// <summary>
		/// Same shape as MatchSequence, except the second argument goes through MatchItem and the
		/// rest through function 21.
		/// </summary>
		public Flowable MatchList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.AType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				return MatchItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchCompoundRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
return MakeRestBinding(exp, exp, cframe,env,globals);

		}
		/// <summary>
		/// Same Rest binding as MakeSegmentBinding: the whole exp list becomes the segment.
		/// </summary>
		public Flowable MakeRestBinding(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, new SegmentAtom(exp,Compound.nil)));

		}
		public Flowable MatchItem(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
Sexp pt247 = 
Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ToType)
;
if(pt247 != null) {
return MatchLengthTwo(((Compound)pt247).cdr, cframe,env,globals);
} else { return KStream.theEmptyStream;}

		}
		public Flowable MatchLengthTwo(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
// Requires exactly two arguments whose first equals OneValue: (OneValue X) returns the frame,
// while (ZeroValue X) or (OneValue X Y) return the empty stream.
if (exp.Length() == 2L)
			{
				if (!exp.car.equalp((Sexp)VisualBasicAliasTable.OneValue))
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// TRUE when UnifyAll yields any frame for the ArrayType head; Evaluate uses this to choose
		/// the form bound to Result.
		/// </summary>
		public Flowable TestUnifyHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
Sexp topExp = env.lookupVariable(KeywordSymbols.ArrayType).getHead();Frame frame = PairFrame.nil;
Flowable finalFrame = UnifyAll(topExp, frame, env, globals);

			if (finalFrame != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable UnifyAll(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
// Like MatchAll, the original frame is kept for the deferred branch (promise 20), whose stream is
// interleaved with m217990's result.
Frame cframe2 = cframe;Flowable finalFrame = m217990(exp, cframe, env, globals);

			return finalFrame.interleave(new GenericPromise(this, 20, new object[] { exp, cframe2, env, globals }));
		}
		/// <summary>
		/// Delegates directly to m217998 with the same arguments.
		/// </summary>
		public Flowable UnifyEntry(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m217998(exp,cframe,env, globals);

		}
		/// <summary>
		/// Delegates directly to m217994 with the same arguments.
		/// </summary>
		public Flowable UnifyRest(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m217994(exp,cframe,env, globals);

		}
	}
}
