/*
 * Matches s-expressions against fixed shapes and returns either a frame of bindings on success or
 * the empty stream on failure, so each matcher yields zero or one solutions. Parse methods check
 * the head functor with WfeHelper.wfeFunctorCheckExpression and pass the argument list to a Bind
 * or FrameIf method, which checks its length and binds pieces to MappingSymbols names. The list
 * walkers EvalSegmentSequence, EvalSequenceRest and EvalSegmentLoop match one element and flatmap
 * each resulting frame into a continuation that carries the rest of the list, env and globals.
 * ApplyAllSolutions later reads the bound Expression and TypeOpt back from env.
 */
#pragma warning disable RECS0165
namespace Zenletia.VBUpgrade.Closures18
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class ClauseClosure : ClosureAtom
	{
		#region Methods
		
		#region FrameIfEmpty
		/// <summary>
		/// Succeeds with the unchanged frame only when the argument list is nil, so a form with no
		/// arguments matches; any leftover element yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region ParseBindingPair
		/// <summary>
		/// exp is reassigned to the checked compound, so its cdr is the argument list; a null
		/// result from the check means the functor was not MappingSymbols.AmpDot and the match
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBindingPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
				return BindPairItems(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region BindPairItems
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments: for (AmpDot x y), SymbolA is bound to x and SymbolB to
			// y. One or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				// Each addBinding result is reassigned, so the second binding goes onto the frame
				// that already holds the first.
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region ParseBindingPairSecond
		/// <summary>
		/// Same AmpDot check as ParseBindingPair, but it continues into BindPairItemsSecond.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBindingPairSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
				return BindPairItemsSecond(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region BindPairItemsSecond
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairItemsSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region ParseSegmentSexp
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSegmentSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpEquals)) != null)
				return EvalSegmentSequence(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region EvalSegmentSequence
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For a list (e1 e2 ...), e1 is matched and every resulting frame is passed to the
			// continuation together with (e2 ...). An empty list fails instead of succeeding.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvalFirstInterleaved(((Compound) exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region BindSingleArg
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The negated test passes only for a one-element list: nil fails, and so does any list
			// whose cdr is not nil. For (v), Value is bound to v.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Compound) exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Value, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region EvalFirstInterleaved
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFirstInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// iseg keeps the incoming frame, so the deferred promise starts from the same frame
			// that ParseFirstSexp was given.
			Frame iseg = cframe;
			Flowable filter = null;
			filter = ParseFirstSexp(exp, cframe, env, globals);
			// Solutions from ParseFirstSexp are merged through interleave with those of a promise
			// that is built over the same exp and frame and is evaluated only when the stream is
			// forced.
			return filter.interleave(new GenericPromise(this, 15, new object[] { exp, iseg, env, globals }));
		}
		#endregion
		
		#region EvalSexpEntry
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSexpEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseSequenceSexp(exp, cframe, env, globals);
		}
		#endregion
		
		#region ParseSequenceSexp
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSequenceSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a form headed by MappingSymbols.AmpCall and walks its arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall)) != null)
				return EvalSequenceRest(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region EvalSequenceRest
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Works like EvalSegmentSequence, but the head element is matched with ParseHeadSexp.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return ParseHeadSexp(((Compound) exp).car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region ParseSingleArgSexp
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArgSexp(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs a one-element list, and its only element must itself be an AmpParamList form
			// with no arguments.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Compound) exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return ParseFunctorSingle(((Compound) exp).car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region ParseFunctorSingle
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null check result means the functor is not MappingSymbols.AmpParamList.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList)) != null)
				return FrameIfEmptyList(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region FrameIfEmptyList
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfEmptyList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region ParseHeadSexp
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseHeadSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
				return BindPairArgList(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region BindPairArgList
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region ParseFirstSexp
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFirstSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot)) != null)
				return BindPairArgsTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region BindPairArgsTail
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region EvalSegmentStart
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSegmentStart(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty PairFrame rather than from a caller's frame, so this entry
			// point builds a fresh set of bindings.
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first list element is bound to NewFieldName. The remainder goes to the loop
				// both as the current position and as the segment start.
				cframe = cframe.addBinding(new Binding(MappingSymbols.NewFieldName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return EvalSegmentLoop(exp, exp, cframe, env, globals);
		}
		#endregion
		
		#region EvalSegmentLoop
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = null;
			Frame current = cframe;
			// The segment runs from iseg to exp and starts empty because both are the same list.
			// It is bound as TypeOpt before the loop, and setEnd later widens this same object, so
			// the bound value covers every element the loop consumed.
			SegmentAtom args = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MappingSymbols.TypeOpt, (Flowable) args));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Trace: for the remainder (a b) with both elements of type VbType, the end moves
				// from (a b) to (b) to nil and the loop exits. If b fails, FrameIfAtEnd gets (b)
				// and returns the empty stream, so the match is all-or-nothing.
				if ((matched = CheckNotSegmentType(((Compound) exp).car, current, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single solution keeps the loop iterative. Several solutions go to a
					// flatmap continuation that carries the remaining list and the original
					// segment start.
					if (matched.isSingletonStream())
						current = (Frame) matched.getHead();
					else
						return matched.flatmap(new GenericInternalFunction(this, 12, new object[] { exp, iseg, env, globals }));
				}
				else
					return FrameIfAtEnd(exp, cframe, env, globals);
				// Runs after exp has advanced, so the segment now includes the element that just
				// matched.
				args.setEnd(exp);
			}
			// Reached only when every element matched and exp is nil, so the frame holding
			// NewFieldName and TypeOpt is returned.
			return FrameIfAtEnd(exp, cframe, env, globals);
		}
		#endregion
		
		#region CheckNotSegmentType
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds with the frame unchanged when exp is of type MappingSymbols.VbType under
			// env; otherwise it gives the empty stream.
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MappingSymbols.VbType, exp, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}
		#endregion
		
		#region FrameIfAtEnd
		/// <summary>
		/// Succeeds only at the end of the list; any remaining element means the match failed
		/// partway through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfAtEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region CreateClosureStream
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateClosureStream(Environment env, Globals globals)
		{
			// The new ClauseClosure, built with the value 1 and the given env and globals, is
			// itself the returned Flowable.
			return new ClauseClosure(1, env, globals);
		}
		#endregion
		
		#region BindSingleItem
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Uses the same one-element test as BindSingleArg, but it binds Expression in a fresh
			// empty frame instead of extending a given one.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Compound) exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
		
		#region ApplyAllSolutions
		/// <summary>
		/// Looks up Expression and TypeOpt in env and conses Expression onto TypeOpt appended with
		/// nil. It applies the value of GetMapType to that list, defines the result as Type in env
		/// and forces all of its solutions. Only after that does it continue with ExpandClause, so
		/// Type is already defined in env when ExpandClause is called.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAllSolutions(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(MappingSymbols.Type, env.lookupVariable(MappingSymbols.GetMapType).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.TypeOpt).crossAppend((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			return ExpandClause(env, globals);
		}
		#endregion
		
		#endregion
	}
}
