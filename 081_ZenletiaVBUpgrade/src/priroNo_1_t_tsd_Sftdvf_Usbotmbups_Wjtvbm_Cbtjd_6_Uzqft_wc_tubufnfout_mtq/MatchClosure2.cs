/*
 * Implements a pattern-matching closure whose clause is picked by closureid. apply runs that
 * clause's matcher to get a stream of binding frames, then runs the clause body in the closure's
 * env extended with a frame. Matchers are chained with flatmap and interleave through
 * GenericInternalFunction and GenericPromise objects, which call back into call with a numeric
 * label, so each label in call must match the continuation that creates it. Clause 2 is the deep
 * one: it builds a pattern from the argument bindings, searches a Bag segment for an
 * UpgradeTodoKeyword term that agrees with the N and P bindings, and rewrites StatementsStack from
 * the first solution.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	[System.Serializable]
	public class MatchClosure2 : ClosureAtom
	{
		/// <summary>
		/// Read only by apply to choose the clause; values 0 to 3 are handled there.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored; only env is passed to the base class.
		/// </summary>
		public MatchClosure2(int cid, Environment env, Globals globals)
			: base (env)
			{
				closureid = cid;
			}

		/// <summary>
		/// Clause 3 matcher: binds Stat to the whole argument list as a segment, so any argument
		/// list matches, including an empty one.
		/// </summary>
		public Flowable BeginMatch(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, 
			Compound iseg, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{
		return cframe = cframe.addBinding(new Binding( MigrationSymbols.Stat, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Clause 3 body: calls the SegmentSymbol value on a list made of the current
		/// WfcOutInitformCode value followed by the Stat segment, and stores the result back into
		/// WfcOutInitformCode.
		/// </summary>
		public Flowable AppendResults(Environment env, Globals globals)
		{
				return env.setVariable(MigrationSymbols.WfcOutInitformCode, env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(MigrationSymbols.WfcOutInitformCode).crossAppend(env.lookupVariable(MigrationSymbols.Stat).crossAppend(Compound.nil)), null, globals));
		}
		/// <summary>
		/// Clause 2 matcher: the first argument must be an EPair term with two arguments. Label 5
		/// then binds ParamsSymbol to the arguments after it. An empty argument list gives no
		/// frames.
		/// </summary>
		public Flowable ProcessSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
			return MatchFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindHeadSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindHeadSegment(Compound exp, 
			Compound iseg, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{
		return cframe = cframe.addBinding(new Binding( MigrationSymbols.ParamsSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Succeeds only when the helper accepts exp as an EPair term; its argument list is then
		/// bound.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.EPair)) != null)
			{
				return BindVariablePair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindVariablePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments. For example, arguments (3 m) bind Num=3 and Msg=m,
			// while one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding( MigrationSymbols.Num, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding( MigrationSymbols.Msg, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExecuteEnvironment(Environment env, Globals globals)
		{
			return RunMatchPhase(env, globals);
		}
		public Flowable RunMatchPhase(Environment env, Globals globals)
		{
			// The pattern is the head of the stream produced by applying the EPair value to the
			// Num, ParamsSymbol and StatementsStack values, in that order.
			Sexp pattern = env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.Num).crossCons(env.lookupVariable(MigrationSymbols.ParamsSymbol).crossCons(env.lookupVariable(MigrationSymbols.StatementsStack).crossCons(Compound.nil))), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Only the first solution frame is used here, and no match makes clause 2 return
			// FALSE.
			if ((result = MatchPredicateFunctor(pattern, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return CollectAllSolutions(env, globals);
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable CollectAllSolutions(Environment env, Globals globals)
		{
				// The matched term TheEwi is placed before the S1 and S2 elements, so S1=(a),
				// TheEwi=b, S2=(c) gives (b a c). That list goes through SegmentSymbol, then to
				// Bag together with PostStats and ActionSymbol, and the Bag result leads the Rest
				// elements in a final SegmentSymbol call. The stream from setVariable is fully
				// forced before TRUE is returned.
				env.setVariable(MigrationSymbols.StatementsStack, env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(MigrationSymbols.Bag).apply(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(MigrationSymbols.TheEwi).crossCons(env.lookupVariable(MigrationSymbols.S1).crossAppend(env.lookupVariable(MigrationSymbols.S2).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.PostStats).crossCons(env.lookupVariable(MigrationSymbols.ActionSymbol).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
				return Globals.TRUE;
		}
		public Flowable MatchPredicateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.EPair)) != null)
			{
				return MatchTwoThenRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The pattern needs exactly three arguments: the first is bound to NSymbol, the second to
		/// PSymbol, and the third is matched as a segment. Fewer or more arguments give the empty
		/// stream.
		/// </summary>
		public Flowable MatchTwoThenRest(Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{
		if(exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding( MigrationSymbols.NSymbol, exp.car));
			exp = exp.cdr;
		}
		else
		{
				return KStream.theEmptyStream;
		}
		if(exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding( MigrationSymbols.PSymbol, exp.car));
			exp = exp.cdr;
		}
		else
		{
				return KStream.theEmptyStream;
		}
		if(exp != Compound.nil && exp.cdr == Compound.nil)
		{
		return MatchSegmentValue(exp.car, cframe, env, globals);
		}
		{
				return KStream.theEmptyStream;
		}
		}
		public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The third pattern argument must already be a SegmentAtom; its elements are what gets
			// searched.
			if (exp is SegmentAtom)
			{
			return MatchSequenceRest(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only the first element of the segment is matched, as a Bag term. Label 4 binds the
		/// elements after it to Rest, and an empty segment yields no frames.
		/// </summary>
		public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchTailFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailSegmentFrame(Compound exp, 
			Compound iseg, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{
		return cframe = cframe.addBinding(new Binding( MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Bag)) != null)
			{
				return MatchTailSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first Bag argument is searched as a segment. Label 3 sends the other arguments to
		/// BindValuePair, which needs exactly two of them, bound to PostStats and ActionSymbol.
		/// </summary>
		public Flowable MatchTailSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchTailSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindValuePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding( MigrationSymbols.PostStats, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding( MigrationSymbols.ActionSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentFrom(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each element of the segment in turn as the matched term, with S1 as the prefix
		/// before it. For (a b c) where only b matches, a fails while S1 is empty, then S1 widens
		/// to (a) and b succeeds with S2=(c).
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, 
			Compound iseg, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{
			// Kept so that later positions start from a frame without this call's S1 binding.
			Frame initialframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// The frame holds this same SegmentAtom object, so setEnd below widens the bound S1 in
			// place.
			cframe = cframe.addBinding(new Binding( MigrationSymbols.S1, segment));
			while (exp != Compound.nil)
			{
				if ((result = MatchRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Returns at the first success, so this segment is not changed afterward.
					// Label 2 later resumes at exp.cdr with a fresh S1 built from initialframe,
					// and interleave merges those later solutions.
					return result.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, initialframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so this always returns the empty stream.
			return MatchRemaining(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches exp.car as the term; label 1 then binds S2 to the elements after it.
		/// </summary>
		public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchNextElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment(Compound exp, 
			Compound iseg, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{
		return cframe = cframe.addBinding(new Binding( MigrationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchNextElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchPrefixFunctor(exp, cframe, env, globals);
			// Label 0 binds TheEwi to the whole term, not to the argument list that the prefix
			// check walked.
			return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		public Flowable BindSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding( MigrationSymbols.TheEwi, exp));
			return cframe;
		}
		public Flowable MatchPrefixFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.UpgradeTodoKeyword)) != null)
			{
				return MatchLiteralPrefix(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLiteralPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument of the term must be equalp to the N binding; a term with no
			// arguments fails.
			if (exp != Compound.nil && cframe.getBinding(MigrationSymbols.NSymbol).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return CompareSegmentItems(exp, cframe, env, globals);
		}
		public Flowable CompareSegmentItems(Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{
		Compound cb;
		Compound ce;
		Sexp pbinding;
		pbinding = cframe.getBinding(MigrationSymbols.PSymbol).firstValue();
		// The P binding must be a SegmentAtom; any other value throws.
		if(pbinding is SegmentAtom)
		{
			SegmentAtom segbinding = (SegmentAtom)pbinding;
			ce = segbinding.getEnd();
			cb = segbinding.getStart();
		}
		else
		{
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");	
		}
		// Each element of P, from its start up to its end, must equal the next term argument in
		// order; running out of arguments fails.
		while (cb != ce)
		{
			if (exp != Compound.nil && exp.car.equalp(cb.car))
			{
				cb = cb.cdr;
				exp = exp.cdr;
			}
			else
			{	
				return KStream.theEmptyStream;
			}
		}
		// FinishMatch also requires no arguments left, so the arguments after N must equal P
		// exactly. With P=(x y), arguments (n x y) match, but (n x y z) and (n x) do not.
		return FinishMatch(exp, cframe, env, globals);
		}
		public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 1 matcher: accepts exactly one argument and binds nothing.
		/// </summary>
		public Flowable ExtractEmptyFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe; //Found solution
			}
			else
			{
				return KStream.theEmptyStream;
			}		
		}
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
				return Globals.FALSE;
		
		}
		public Flowable ReturnFallback(Environment env, Globals globals)
		{
				return SexpressionAtoms.EmptyString;
		}
		/// <summary>
		/// Dispatches continuations by the label given at creation. state holds the captured values
		/// in creation order, and arg is the element from the upstream stream, which label 2 does
		/// not use.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				// Labels 7 and 6 adjoin the head frame of each element to the closure's env and
				// run the clause 3 or clause 2 body. addjoinresult is a static field on
				// InternalFunction, so each call overwrites the previous value.
				case 7:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = AppendResults(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 6:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ExecuteEnvironment(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 5:
				result = MatchHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 4:
				result = BindTailSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 3:
				result = BindValuePair((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 2:
				// Resumes the segment search one element past the solution already returned.
				result = MatchSegmentElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
				case 1:
				result = BindSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 0:
				result = BindSingleElement((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}
		/// <summary>
		/// When exp is CallXOperator, the body runs for every matching frame through labels 7 and
		/// 6; otherwise it runs only for the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch(closureid)
			{
				case 3:
				frames = BeginMatch(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp != MigrationSymbols.CallXOperator)
					{
						result = AppendResults(env.adjoin((Frame)frames.getHead()), globals);
					}
					else
					{
						result = frames.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
					}
				}
				break;
				case 2:
				frames = ProcessSequence(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp != MigrationSymbols.CallXOperator)
					{
						result = ExecuteEnvironment(env.adjoin((Frame)frames.getHead()), globals);
					}
					else
					{
						result = frames.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
					}
				}
				break;
				case 1:
				frames = ExtractEmptyFrame(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					result = ReturnFalse(env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
				case 0:
				if (args == Compound.nil)
				{
					frames = PairFrame.nil;
					result = ReturnFallback(env.adjoin((Frame)frames.getHead()), globals);
				}
				else
				{
					frames = KStream.theEmptyStream;
				}
				break;
			}
			// With no match, CallXOperator yields an empty stream, a symbol exp is returned
			// unchanged, and any other exp throws OutOfTheLanguageException.
			if (frames == KStream.theEmptyStream)
			{
				if (exp == MigrationSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid, so it runs the same clause against the new env; null globals
		/// is fine because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure2(closureid, env, null);
		}
	}
}
