/*
 * Matches parsed s-expression terms against fixed patterns and builds a replacement form. Each
 * matcher takes a term and a frame of bindings. It returns the extended frame on success or the
 * empty stream on failure, and where a step yields several frames the match continues through
 * flatmap or interleave with numbered continuations. Segment matchers bind a symbol to a
 * SegmentAtom that spans a run of list cells, and once X is bound, later attribute lists must
 * repeat the same elements. BuildSubstitution matches the ObjectName variable's value and
 * evaluates one of two call forms in an environment extended with the resulting frame.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Closures26;

namespace Zenletia.VBUpgrade.Closures26
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	public partial class MatchClosure2 : ClosureAtom
	{
		/// <summary>
		/// Succeeds only on a one-element list whose element equals ControlsName; a longer list or
		/// any other atom fails.
		/// </summary>
		public Flowable ExpectEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbUpgradeNameAtoms.ControlsName))
				return cframe;
			else
				return KStream.theEmptyStream;
		} // ExpectEndOfInput().
		/// <summary>
		/// Accepts only a functor form headed by WfcObjectSymbol and matches its argument list as a
		/// segment followed by a pair.
		/// </summary>
		public Flowable MatchFunctorTail2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol)) != null)
				return MatchSegmentSequence(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // MatchFunctorTail2().
		public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRepeatingSegment(exp, exp, cframe, env, globals);
		} // MatchSegmentSequence().
		/// <summary>
		/// Greedily consumes leading elements that match the attribute-list pattern and binds
		/// AttributesSymbol to that run, then hands what is left to MatchPairThenRest. After the
		/// first element that fails, no shorter run is tried.
		/// </summary>
		public Flowable MatchRepeatingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable newstream = null;
			Frame res = cframe;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			// The binding is added before the loop, and segatom's end is moved forward with setEnd
			// as elements are consumed. It starts empty because iseg and exp are the same cell.
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, segatom));
			while (exp != Compound.nil)
			{
				// On the first non-matching element, the remainder is matched with cframe, which
				// holds the segment binding, and not with res.
				if((newstream = DispatchPatternStep(exp.car, res, env, globals)) == KStream.theEmptyStream)
					return MatchPairThenRest(exp, cframe, env, globals);
				else
				{
					exp = exp.cdr;
					// One result frame lets the loop carry on in place. Several frames make every
					// one of them continue through continuation 130 from the already advanced exp.
					if(newstream.isSingletonStream())
						res = (Frame)newstream.getHead();
					else
						return newstream.flatmap((InternalFunction) new GenericInternalFunction(this, 130, exp, iseg, env, globals));
				}
				segatom.setEnd(exp);
			} // while()
			// Here the whole list was consumed, so MatchPairThenRest receives nil and yields the
			// empty stream.
			return MatchPairThenRest(exp, cframe, env, globals);
		} // MatchRepeatingSegment().
		public Flowable DispatchPatternStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchGroupedPattern(exp, cframe, env, globals);
		} // DispatchPatternStep().
		/// <summary>
		/// Needs at least two elements: the first is bound to ActiveXFlagSymbol and the second must
		/// be a constructor form. The remainder after those two goes to continuation 129 for each
		/// frame the constructor match produces.
		/// </summary>
		public Flowable MatchPairThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ActiveXFlagSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil)
				return MatchOperatorArguments(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 129, exp.cdr, env, globals));

			else
				return KStream.theEmptyStream;
		} // MatchPairThenRest().
		/// <summary>
		/// Binds NameSymbol to the first element and RestSymbol to the remaining cells; an empty
		/// list fails.
		/// </summary>
		public Flowable MatchHeadBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if(exp != Compound.nil)
			{
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, exp.car));
			exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRemainingSegment2(exp, exp, cframe, env, globals);
		} // MatchHeadBinding().
		public Flowable BindRemainingSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to nil, so it covers every remaining element, and the
			// frame itself is the success result.
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		} // BindRemainingSegment2().
		/// <summary>
		/// Accepts a ConstructorSymbol functor form whose first argument is the
		/// C1ListDataColumnTypeName marker, and binds S0Symbol to the arguments after it.
		/// </summary>
		public Flowable MatchOperatorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol)) != null)
				return SkipMarkerThenMatch(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // MatchOperatorArguments().
		public Flowable SkipMarkerThenMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.car.equalp(VbUpgradeNameAtoms.C1ListDataColumnTypeName))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return BindSegmentTail(exp, exp, cframe, env, globals);
		} // SkipMarkerThenMatch().
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.S0Symbol, new SegmentAtom(exp, Compound.nil)));
		} // BindSegmentTail().
		/// <summary>
		/// Accepts only a functor form headed by AttributeListSymbol; its arguments go to
		/// ResolveSegmentBinding.
		/// </summary>
		public Flowable MatchGroupedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol)) != null)
				return ResolveSegmentBinding(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // MatchGroupedPattern().
		/// <summary>
		/// The first attribute list binds X to its arguments, and any later one must repeat them
		/// exactly. For example, after (attribute-list a b), a second (attribute-list a b) matches
		/// but (attribute-list a c) fails.
		/// </summary>
		public Flowable ResolveSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(cframe.getValue(WellKnownSymbols.XSymbol) != null)
				return MatchBoundSegment2(exp, cframe, env, globals);
			else
				return MatchInterleavedSegments2(exp, exp, cframe, env, globals);

		} // ResolveSegmentBinding().
		/// <summary>
		/// Inside the loop exp is never nil, so CheckListExhausted fails each time and the loop
		/// just walks to the end of the list. The result is X bound to the whole argument list.
		/// </summary>
		public Flowable MatchInterleavedSegments2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame res = cframe;
			Flowable newstream = null;
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, segatom));
			while (exp != Compound.nil)
			{
			if((newstream = CheckListExhausted(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return newstream.interleave((Forzable) new GenericPromise(this, 128, exp, iseg, res, env, globals));
			exp = exp.cdr;
			segatom.setEnd(exp);
			}
			// exp is nil at this point, so this returns cframe with X covering every argument.
			return CheckListExhausted(exp, cframe, env, globals);
		} // MatchInterleavedSegments2().
		public Flowable MatchBoundSegment2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null, start = null;
			// ResolveSegmentBinding has already checked that X has a value; a value that is not a
			// SegmentAtom raises error 3055.
			Sexp bindingValue = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
			if(bindingValue is SegmentAtom)
			{
				SegmentAtom sbind = (SegmentAtom)bindingValue;
				end = sbind.getEnd();
				start = sbind.getStart();
			}
			else
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// Cells are compared by reference, so the walk stops exactly at the bound segment's
			// end cell. Each step requires the next argument to be equal to the segment element at
			// the same position.
			while (start != end)
			{
				if(exp != Compound.nil)
				{
					if(!exp.car.equalp(start.car))
						return KStream.theEmptyStream;
				}
				else
					return KStream.theEmptyStream;
				start = start.cdr;
				exp = exp.cdr;
			}
			// Extra arguments after the bound segment make the match fail.
			return AcceptEmptyRemainder(exp, cframe, env, globals);
		} // MatchBoundSegment2().
		public Flowable AcceptEmptyRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;

		} // AcceptEmptyRemainder().
		/// <summary>
		/// Same test as AcceptEmptyRemainder: only an exhausted list succeeds.
		/// </summary>
		public Flowable CheckListExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		} // CheckListExhausted().
		/// <summary>
		/// Reads the head of the ObjectName variable's value and matches it against an empty frame.
		/// </summary>
		public Flowable BuildSubstitution(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// On success, the resulting frame is adjoined, so Control resolves to the matched
			// object. The form built is call%(.(.(Control, id%(ColumnsName)), id%(AddName)),
			// param%(.(this(), id%(Name)))).
			if((res = MatchSubstitutionHead(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				// The cached one-element compounds are created on first use through ??= and then
				// reused on later calls.
				return env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply((VbUpgradeNameAtoms.CachedCompound55 ?? (VbUpgradeNameAtoms.CachedCompound55 = new Compound(VbUpgradeNameAtoms.ColumnsName, Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply((VbUpgradeNameAtoms.CachedCompound51 ?? (VbUpgradeNameAtoms.CachedCompound51 = new Compound(VbUpgradeNameAtoms.AddName, Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			}
			else
			{
				// Without a match, an empty frame is adjoined and the form becomes
				// call%(.(ObjectName, id%(AddName)), param%(.(this(), id%(Name)))), with
				// ObjectName in place of the Control path.
				res = PairFrame.nil;
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply((VbUpgradeNameAtoms.CachedCompound51 ?? (VbUpgradeNameAtoms.CachedCompound51 = new Compound(VbUpgradeNameAtoms.AddName, Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			}
		} // BuildSubstitution().
		/// <summary>
		/// Accepts a DotSymbol form; its arguments must be an object followed by exactly one id%
		/// form.
		/// </summary>
		public Flowable MatchSubstitutionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotSymbol)) != null)
				return BindSingleValue(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // MatchSubstitutionHead().
		/// <summary>
		/// Binds ControlSymbol to the first argument.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.ControlSymbol, exp.car));
			exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Exactly one argument must remain, so (. x y z) and (. x) both fail.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSingleElement2(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // BindSingleValue().
		/// <summary>
		/// The id% form's argument list must be exactly the single ControlsName atom for the whole
		/// head match to succeed.
		/// </summary>
		public Flowable MatchSingleElement2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdPercentSymbol)) != null)
				return ExpectTerminalSymbol(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		} // MatchSingleElement2().
		public Flowable ExpectTerminalSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbUpgradeNameAtoms.ControlsName))
				return cframe;
			else
				return KStream.theEmptyStream;
		} // ExpectTerminalSymbol().
	} // Class MatchClosure2.
} // Namespace Zenletia.VBUpgrade.Closures26.
