/*
 * Implements pattern-matching and rewriting steps of a lazy-stream closure, where every matcher
 * returns a frame on success and KStream.theEmptyStream on failure. The segment matchers bind S to
 * a SegmentAtom over the input; MatchSegmentElements later reads S back and compares fresh input
 * against it. MatchSegmentForm and BindSegmentArguments take apart an Epair form into V and T.
 * InitializeMatcher reads and defines environment variables in a fixed order and ends by applying
 * F. Deferred work is handed to GenericPromise or GenericInternalFunction objects as a numeric
 * label plus the saved arguments.
 */
using System; 
using Zenletia.Kablok.Runtime; 
using Zenletia.Kablok.Runtime.exceptions; 
using Zenletia.Kablok.Runtime.evaluator.streams; 
using Zenletia.Kablok.Runtime.evaluator; 
using Zenletia.Kablok.Runtime.evaluator.environments; 
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector
{
	public partial class LazyStreamClosure : ClosureAtom
	{
		/// <summary>
		/// Grows a segment over exp one element per pass by moving its end with setEnd, and ends
		/// with the frame in which S holds that segment.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{ 
			// Kept from before S is bound, so the deferred promise receives the caller's frame
			// without the S binding.
			Frame currentFrame = cframe; 
			Flowable result = null; 
			SegmentAtom iter = new SegmentAtom(iseg, exp); 
			// The segment is bound before the loop starts, and the loop then moves its end.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S, iter)); 
			while ((object)exp != (object)Compound.nil) 
			{ 
				// The frame is yielded here only if CheckEndOfInput gives something other than the
				// empty stream; otherwise the loop advances.
				if ((object)(result = CheckEndOfInput(exp, cframe, env, globals)) != (object)KStream.theEmptyStream) 
				{ 
					// Label 67 and the original arguments go into the promise, interleaved after
					// the frame found so far.
					return result.interleave(new GenericPromise(this, 67, new object[] { exp, iseg, currentFrame, env, globals }));
				}
				exp = exp.cdr; 
				iter.setEnd(exp);
			} 
			// The loop exits only when exp is nil, so this returns cframe with S bound.
			return CheckEndOfInput(exp, cframe, env, globals);
		} 

		/// <summary>
		/// Succeeds when exp starts with exactly the elements of the segment bound to S and has
		/// nothing after them. For example, a segment over (x y) gives the frame for input (x y),
		/// and the empty stream for (x y z) or (x).
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals) 
		{ 
			Compound end = null; 
			Compound start = null; 
			Sexp seg = cframe.getBinding(SymbolCatalog.S).firstValue(); 
			if ((object)seg is SegmentAtom) 
			{ 
				SegmentAtom iseg = (SegmentAtom)(object)seg; 
				end = iseg.getEnd(); 
				start = iseg.getStart(); 
			} 
			else 
			{ 
				// S must hold a SegmentAtom, as MatchSegmentLoop binds it; any other value is an
				// error rather than a failed match.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			} 
			// The comparison is by reference, so the walk stops at the very node stored as the
			// segment's end.
			while ((object)start != (object)end) 
			{ 
				if ((object)exp != (object)Compound.nil) 
				{ 
					// Elements are compared with equalp, not by reference.
					if (!exp.car.equalp(start.car)) 
					{ 
						return KStream.theEmptyStream;
					} 
				} 
				else 
				{ 
					return KStream.theEmptyStream;
				} 
				start = start.cdr; 
				exp = exp.cdr; 
			} 
			return FinishSegmentMatch(exp, cframe, env, globals);
		} 

		/// <summary>
		/// Succeeds with the frame only when the input has been fully consumed.
		/// </summary>
		public Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals) 
		{ 
			if ((object)(exp) == (object)Compound.nil) 
			{ 
				return cframe;
			} 
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		} 

		/// <summary>
		/// Gives the frame when exp is nil and the empty stream otherwise; MatchSegmentLoop relies
		/// on this test.
		/// </summary>
		public Flowable CheckEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals) 
		{ 
			if ((object)(exp) == (object)Compound.nil) 
			{ 
				return cframe;
			} 
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		} 

		/// <summary>
		/// Accepts only a form headed by Epair; WfeHelper unwraps a typed expression first, and the
		/// functor is dropped before binding.
		/// </summary>
		public Flowable MatchSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{ 
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null) 
			{ 
				return BindSegmentArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			} 
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		} 

		/// <summary>
		/// Needs exactly two arguments. For example, arguments (a b) bind V to a and T to b; one or
		/// three arguments give the empty stream.
		/// </summary>
		public Flowable BindSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals) 
		{ 
			if (exp.Length() == 2) 
			{ 
				cframe = cframe.addBinding(new Binding(SymbolCatalog.V, exp.car)); 
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Binding(SymbolCatalog.T, exp.car)); 
				exp = exp.cdr; 
				return cframe;
			} 
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		} 

		/// <summary>
		/// Fills in NewType, IsType, Msgs and RestDims before building the final argument list for
		/// F. Each definition is forced as it is made, so later lookups read the values set here.
		/// </summary>
		public Flowable InitializeMatcher(Environment env, Globals globals) 
		{ 
			// NewType is GetAstType applied to V and T. TestPatternMatch and both IsEqual tests
			// below read it.
			env.defineVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.GetAstType).apply(
				env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil)),
				null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.IsType, Globals.TRUE).forceAllSolutions();

			Flowable messages;
			// Messages are built only when Asp yields FALSE; otherwise Msgs is an empty Segment.
			if ((object)env.lookupVariable(SymbolCatalog.Asp).apply((Compound)Compound.nil, null, globals).getHead() == (object)Globals.FALSE) 
			{ 
				Flowable warnings = Globals.FALSE;
				// A warning is considered only when ProcessingSkeleton is FALSE and NewType does
				// not fit the AmpVariant pattern.
				if ((object)env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead() == (object)Globals.FALSE
					&& (object)TestPatternMatch(env, globals).getHead() == (object)Globals.FALSE) 
				{ 
					Flowable typeChanged = Globals.FALSE;
					if ((object)env.lookupVariable(SymbolCatalog.IsType).getHead() != (object)Globals.FALSE) 
					{ 
						// typeChanged is TRUE exactly when IsEqual reports NewType and OrigType as
						// different.
						typeChanged = (object)env.lookupVariable(SymbolCatalog.IsEqual).apply(
							env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.OrigType).crossCons(Compound.nil)),
							null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
					} 
					// The TRUE or FALSE flag is passed through continuation 63, whose head decides
					// whether a warning is logged.
					warnings = typeChanged.flatmap(new GenericInternalFunction(this, 63, new object[] { env, globals }));
				} 
				if ((object)warnings.getHead() == (object)Globals.FALSE) 
				{ 
					messages = env.defineVariable(SymbolCatalog.Msgs, env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, null, globals));
				} 
				else 
				{ 
					// When IsType is FALSE, the old type comes from applying AmpVariant with no
					// arguments instead of from OrigType.
					Flowable oldType = (object)env.lookupVariable(SymbolCatalog.IsType).getHead() == (object)Globals.FALSE
						? env.lookupVariable(SymbolCatalog.AmpVariant).apply((Compound)Compound.nil, null, globals)
						: env.lookupVariable(SymbolCatalog.OrigType);
					Flowable oldName = env.lookupVariable(SymbolCatalog.GetStrPlain).apply(oldType.crossCons(Compound.nil), null, globals);
					Flowable newName = env.lookupVariable(SymbolCatalog.GetStrPlain).apply(
						env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil), null, globals);
					// LogEwi receives Var, V, the old type's name and the new type's name, in that
					// order.
					Flowable warning = env.lookupVariable(SymbolCatalog.LogEwi).apply(
						env.lookupVariable(SymbolCatalog.Var).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(oldName.crossCons(newName.crossCons(Compound.nil)))),
						null, globals);
					messages = env.defineVariable(SymbolCatalog.Msgs, env.lookupVariable(SymbolCatalog.Segment).apply(warning.crossCons(Compound.nil), null, globals));
				} 
			} 
			else 
			{ 
				messages = env.defineVariable(SymbolCatalog.Msgs, env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, null, globals));
			} 
			messages.forceAllSolutions();

			// hasPrevDim is TRUE when IsEmptySegment reports PrevDim as non-empty.
			Flowable hasPrevDim = (object)env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(
				env.lookupVariable(SymbolCatalog.PrevDim).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			// Continuation 66 decides the case. A FALSE head gives an empty Segment; otherwise
			// AmpDimList is applied to Modifiers, PrevDim and RestDim.
			Flowable restDims = (object)hasPrevDim.flatmap(new GenericInternalFunction(this, 66, new object[] { env, globals })).getHead() == (object)Globals.FALSE
				? env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, null, globals)
				: env.lookupVariable(SymbolCatalog.AmpDimList).apply(
					env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.PrevDim).crossAppend(env.lookupVariable(SymbolCatalog.RestDim).crossAppend(Compound.nil))),
					null, globals);
			env.defineVariable(SymbolCatalog.RestDims, restDims).forceAllSolutions();

			Flowable recorded = Globals.TRUE;
			// The type is recorded only when OrigType and NewType differ; otherwise recorded stays
			// TRUE.
			if ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(
				env.lookupVariable(SymbolCatalog.OrigType).crossCons(env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil)),
				null, globals).getHead() == (object)Globals.FALSE) 
			{ 
				// With CorrectingSub set, the name is module name, separator, CurrentPmeName,
				// separator, V; without it, the PME part is left out.
				Flowable qualifiedName = (object)env.lookupVariable(SymbolCatalog.CorrectingSub).getHead() != (object)Globals.FALSE
					? env.lookupVariable(SymbolCatalog.StringAppend).apply(
						env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(ComAtomTable.DotSeparator.crossCons(
							env.lookupVariable(SymbolCatalog.CurrentPmeName).crossCons(ComAtomTable.DotSeparator.crossCons(
								env.lookupVariable(SymbolCatalog.V).crossCons(Compound.nil))))),
						null, globals)
					: env.lookupVariable(SymbolCatalog.StringAppend).apply(
						env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(ComAtomTable.DotSeparator.crossCons(
							env.lookupVariable(SymbolCatalog.V).crossCons(Compound.nil))),
						null, globals);
				Flowable qualifiedType = env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(
					env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil), null, globals);
				// PpinfoPutType takes the qualified name, the qualified new type and the original
				// type.
				recorded = env.lookupVariable(SymbolCatalog.PpinfoPutType).apply(
					qualifiedName.crossCons(qualifiedType.crossCons(env.lookupVariable(SymbolCatalog.OrigType).crossCons(Compound.nil))),
					null, globals);
			} 
			recorded.forceAllSolutions();

			// The constant declaration is built from IsRenames, NewType, V and Value, then wrapped
			// with Modifiers by AmpDimList.
			Flowable constDecl = env.lookupVariable(SymbolCatalog.AmpConstDecl).apply(
				env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(env.lookupVariable(SymbolCatalog.NewType).crossCons(
					env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil)))),
				null, globals);
			Flowable declaration = env.lookupVariable(SymbolCatalog.AmpDimList).apply(
				env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(constDecl.crossCons(Compound.nil)), null, globals);
			// F receives Prev, Msgs, the declaration, RestDims and Rest in that order.
			return env.lookupVariable(SymbolCatalog.F).apply(
				env.lookupVariable(SymbolCatalog.Prev).crossAppend(env.lookupVariable(SymbolCatalog.Msgs).crossAppend(
					declaration.crossCons(env.lookupVariable(SymbolCatalog.RestDims).crossAppend(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil))))),
				null, globals);
		} 

		/// <summary>
		/// A symbolic condition raises an error. FALSE leads to continuation 65 with a flag that is
		/// TRUE when RestDim is non-empty; any other value is returned unchanged.
		/// </summary>
		public Flowable ReduceConditional(Sexp arg, Environment env, Globals globals) 
		{ 
			if (arg.symbolicP()) 
			{ 
				throw new UnknownErrorException("Condition not reducible to constant");
			} 
			if ((object)(arg) == (object)Globals.FALSE) 
			{ 
				Flowable hasRestDim = (object)env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(
					env.lookupVariable(SymbolCatalog.RestDim).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE ? Globals.FALSE : Globals.TRUE;
				return hasRestDim.flatmap(new GenericInternalFunction(this, 65, new object[] { env, globals }));
			} 
			else 
			{ 
				return arg;
			} 
		} 

		/// <summary>
		/// Same test as ReduceConditional, but FALSE is returned as FALSE with no further step.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals) 
		{ 
			if (arg.symbolicP()) 
			{ 
				throw new UnknownErrorException("Condition not reducible to constant");
			} 
			if ((object)(arg) == (object)Globals.FALSE) 
			{ 
				return Globals.FALSE;
			} 
			else 
			{ 
				return arg;
			} 
		} 

		/// <summary>
		/// Matches the head of NewType against an empty frame and reduces the outcome to TRUE or
		/// FALSE by comparing with the empty stream.
		/// </summary>
		public Flowable TestPatternMatch(Environment env, Globals globals) 
		{ 
			Sexp pattern = env.lookupVariable(SymbolCatalog.NewType).getHead(); 
			Frame emptyFrame = PairFrame.nil; 
			if ((object)MatchWithPromise(pattern, emptyFrame, env, globals) != (object)KStream.theEmptyStream) 
			{ 
				return Globals.TRUE;
			} 
			else 
			{ 
				return Globals.FALSE;
			} 
		} 

		/// <summary>
		/// Runs MatchAlternativeForm now and interleaves its result with promise 64, which holds
		/// the expression and the unextended frame.
		/// </summary>
		public Flowable MatchWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{ 
			Frame currentFrame = cframe; 
			Flowable result = MatchAlternativeForm(exp, cframe, env, globals); 
			return result.interleave(new GenericPromise(this, 64, new object[] { exp, currentFrame, env, globals })); 
		} 

		/// <summary>
		/// Delegates directly to MatchSequenceForm.
		/// </summary>
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{ 
			return MatchSequenceForm(exp, cframe, env, globals);
		} 

		/// <summary>
		/// Matches only a form that is AmpObject alone, with no arguments after the functor.
		/// </summary>
		public Flowable MatchSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{ 
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject)) != null) 
			{ 
				return FinishSequence(((Compound)(object)exp).cdr, cframe, env, globals);
			} 
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		} 

		public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals) 
		{ 
			if ((object)(exp) == (object)Compound.nil) 
			{ 
				return cframe;
			} 
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		} 

		/// <summary>
		/// Matches only a form that is AmpVariant alone. For example, (AmpVariant) gives cframe,
		/// while (AmpVariant x) gives the empty stream.
		/// </summary>
		public Flowable MatchAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{ 
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant)) != null) 
			{ 
				return FinishAlternative(((Compound)(object)exp).cdr, cframe, env, globals);
			} 
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		} 

		public Flowable FinishAlternative(Compound exp, Frame cframe, Environment env, Globals globals) 
		{ 
			if ((object)(exp) == (object)Compound.nil) 
			{ 
				return cframe;
			} 
			else 
			{ 
				return KStream.theEmptyStream;
			} 
		} 
	}
} 
