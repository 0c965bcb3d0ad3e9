/*
 * Pattern matchers and rewriters over s-expression parameter lists, all in one style: each matcher
 * takes an expression and a Frame, and returns either an extended frame (as a Flowable) or
 * KStream.theEmptyStream on failure, which callers test by reference. The functor matchers gate on
 * equalp against constants in VbFunctionMap. The param matchers unwrap a SegmentAtom and bind its
 * elements: NBytes for a one-element list, or Start plus a LenOpt segment for one or more
 * elements. TransformLeftB and TransformMidB read RestFunbParams from env, match it from an empty
 * PairFrame and adjoin the resulting frame to env so the bound names resolve, then build and apply
 * a helper call from values looked up in env; on failure they report an error and return
 * Compound.nil. The CallType matchers chain multiple solutions through flatmap, interleave and
 * GenericInternalFunction or GenericPromise continuations that carry a selector number and the
 * remaining arguments.
 */
using System;

namespace Zenletia.VBUpgrade.Closures12
{
	public partial class MatchClosureAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only when expr is a SegmentAtom whose contents satisfy MatchRightBParamList;
		/// the result is then the frame extended with the NBytes binding. Any other Sexp, or a
		/// segment of the wrong length, yields KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightBParams(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__0;
			
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)			
			{
				aux__0 = MatchRightBParamList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env, globals);
				
				// The list matcher signals failure with the shared empty-stream instance, so
				// reference equality is enough; any other result is a Frame and is cast below.
				if (aux__0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)				
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux__0;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		
		/// <summary>
		/// Accepts exactly one element: the negated test fails for nil (zero elements) and for any
		/// list whose cdr is non-nil (two or more). For a segment holding (n), the frame gains
		/// NBytes bound to n; for () or (n m), the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightBParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||  exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))			
			{
				// The frame returned by addBinding is the one passed on, so the result is
				// reassigned to cframe before returning it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NBytes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Returns the incoming frame unchanged when expr is equalp to VbaRightBFunc, so it adds no
		/// bindings and only gates the match; otherwise it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightBFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! expr.equalp(VbFunctionMap.VbaRightBFunc))			
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			
			return cframe;
		}

		
		/// <summary>
		/// Takes the head of RestFunbParams and matches it against the one-argument shape. On
		/// success it builds a helper call from the NBytes binding; on failure it reports the error
		/// and returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransformLeftB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes only the first value of the RestFunbParams stream; later solutions are
			// not examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp aux_1 = (env.lookupVariable(SymbolCatalog.RestFunbParams).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux_2 =null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Matching starts from the empty PairFrame, so NBytes is the only binding afterward.
			// The assignment inside the condition keeps the result for the success branch.
			if (!((aux_2 = MatchLeftBParams(aux_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))			
			{
				// The matched frame must be adjoined before the lookups below; otherwise
				// env.lookupVariable(SymbolCatalog.NBytes) in aux__4 would not see the argument
				// just bound.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux_2.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__0 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.FunCall, (env.lookupVariable(SymbolCatalog.Helpers)));
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom aux__1 = VbFunctionMap.StringsHelperName;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom aux__2 = VbFunctionMap.LeftBName;
				// ForceType is applied to the list (StringType(), StringId): the StringType value
				// is called with no arguments and consed in front of StringId's value.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__3 = ( (env.lookupVariable(SymbolCatalog.ForceType)).apply((env.lookupVariable(SymbolCatalog.StringType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons( (env.lookupVariable(SymbolCatalog.StringId)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))   , null, globals));
				// Follows the same pattern for the byte count: ForceType over (LongType(),
				// NBytes), where NBytes is the single argument bound by MatchLeftBParamList.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__4 = ( (env.lookupVariable(SymbolCatalog.ForceType)).apply((env.lookupVariable(SymbolCatalog.LongType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons( (env.lookupVariable(SymbolCatalog.NBytes)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))   , null, globals));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__5 = (env.lookupVariable(SymbolCatalog.IdKeyword));
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound aux__7;
				// CompoundSlot043 is a static cache shared with TransformMidB. The one-element
				// list holding DefaultEncodingName is built on first use and reused afterward.
				// Both methods fill it with the same value, so it does not matter which one runs
				// first.
				aux__7 = VbFunctionMap.CompoundSlot043;
				if((Object) aux__7 == (Object) null)
				{
					aux__7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbFunctionMap.DefaultEncodingName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbFunctionMap.CompoundSlot043 = aux__7;
				}
				
				// The argument list is built back to front with crossCons, giving
				// (StringsHelperName LeftBName forced-string forced-length
				// IdKeyword(encoding-list)). It is applied to the value from the_sexecuting, and
				// that result stream is this method's result.
				return aux__0.apply(aux__1.crossCons(aux__2.crossCons(aux__3.crossCons(aux__4.crossCons(aux__5.apply(aux__7, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))   , null, globals);
			}
			else
			{
				// Even on a failed match, env is extended with the head of the empty PairFrame
				// before the error report runs in it.
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead());
				
				return ReportLeftBError(env, globals);
			}
		}

		
		/// <summary>
		/// Applies ReportErrorToConsole to (LeftBArgumentError, value of RestFunbParams), and
		/// forceAllSolutions drives the resulting stream fully before returning. Compound.nil is
		/// returned whatever the report yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportLeftBError(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((env.lookupVariable(SymbolCatalog.ReportErrorToConsole)).apply((VbFunctionMap.LeftBArgumentError).crossCons((env.lookupVariable(SymbolCatalog.RestFunbParams)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))   , null, globals)).forceAllSolutions();
			
			
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		
		/// <summary>
		/// Same shape as MatchRightBParams, used by TransformLeftB: a SegmentAtom, then the
		/// one-element list check, then a frame with NBytes; anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftBParams(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__0;
			
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)			
			{
				aux__0 = MatchLeftBParamList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env, globals);
				
				if (aux__0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)				
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux__0;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		
		/// <summary>
		/// Uses the same one-element rule as MatchRightBParamList: () and lists of two or more are
		/// rejected, and (n) binds NBytes to n.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftBParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||  exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))			
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NBytes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Gates on equalp with VbaLeftBFunc and returns the frame unchanged on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftBFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! expr.equalp(VbFunctionMap.VbaLeftBFunc))			
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			
			return cframe;
		}

		
		/// <summary>
		/// Works like TransformLeftB, but for a start position plus an optional length. The head of
		/// RestFunbParams must be a segment of at least one element: Start gets the first element
		/// and LenOpt a segment of the rest. The helper call then receives the string, the start
		/// reduced by OneValue, the length only when one was given, and the encoding list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransformMidB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp aux__1 = (env.lookupVariable(SymbolCatalog.RestFunbParams).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__2 =null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aux__3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// MatchMidBParams returns the list matcher's result directly, so this empty-stream
			// test is the only failure check on this path.
			if (!((aux__2 = MatchMidBParams(aux__1, aux__3, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))			
			{
				// Adjoining before the lookups lets Start and LenOpt resolve in aux__8 and aux__9.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux__2.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__4 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.FunCall, (env.lookupVariable(SymbolCatalog.Helpers)));
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom aux__5 = VbFunctionMap.StringsHelperName;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom aux__6 = VbFunctionMap.MidBName;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__7 = ( (env.lookupVariable(SymbolCatalog.ForceType)).apply((env.lookupVariable(SymbolCatalog.StringType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons( (env.lookupVariable(SymbolCatalog.StringId)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))   , null, globals));
				// Builds SimplifyArithmeticExpression applied to
				// MinusKeyword(ForceType(LongType(), Start), OneValue). For Start bound to 5, the
				// simplifier is handed the subtraction of OneValue from the forced 5.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__8 = ( (env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression)).apply((env.lookupVariable(SymbolCatalog.MinusKeyword)).apply((env.lookupVariable(SymbolCatalog.ForceType)).apply((env.lookupVariable(SymbolCatalog.LongType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons( (env.lookupVariable(SymbolCatalog.Start)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))   , null, globals).crossCons( (VbFunctionMap.OneValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))   , null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
				// Decides whether a length is passed. EqualQuery compares LenOpt with a Segment
				// built from DefaultValue(). When the query's head is Globals.FALSE (they differ),
				// the value is ForceTypes(LongType(), LenOpt); otherwise it is Segment() applied
				// to no arguments.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__9 = (((env.lookupVariable(SymbolCatalog.EqualQuery)).apply((env.lookupVariable(SymbolCatalog.LenOpt)).crossCons((env.lookupVariable(SymbolCatalog.Segment)).apply((env.lookupVariable(SymbolCatalog.DefaultValue)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (env.lookupVariable(SymbolCatalog.ForceTypes)).apply((env.lookupVariable(SymbolCatalog.LongType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons( (env.lookupVariable(SymbolCatalog.LenOpt)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))   , null, globals) : (env.lookupVariable(SymbolCatalog.Segment)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__10 = (env.lookupVariable(SymbolCatalog.IdKeyword));
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound aux__12;
				// Uses the same shared cache as TransformLeftB and fills it only while it is still
				// null.
				aux__12 = VbFunctionMap.CompoundSlot043;
				if((Object) aux__12 == (Object) null)
				{
					aux__12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbFunctionMap.DefaultEncodingName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbFunctionMap.CompoundSlot043 = aux__12;
				}
				
				// Unlike the crossCons calls around it, crossAppend splices aux__9's elements into
				// the argument list instead of nesting them. The call therefore carries either the
				// forced length or whatever Segment() yields between the start and the encoding
				// argument. For example, a segment (s) leaves LenOpt over (), while (s n) gives
				// LenOpt over (n).
				return aux__4.apply(aux__5.crossCons(aux__6.crossCons(aux__7.crossCons(aux__8.crossCons(aux__9.crossAppend(aux__10.apply(aux__12, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
			}
			else
			{
				// As in TransformLeftB, the failure branch adjoins the head of the empty PairFrame
				// before reporting.
				aux__3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux__3.getHead());
				return ReportMidBError(env, globals);
			}
		}

		
		/// <summary>
		/// Reports MidBArgumentError together with the RestFunbParams value, forces the report
		/// stream to run fully, and returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportMidBError(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((env.lookupVariable(SymbolCatalog.ReportErrorToConsole)).apply((VbFunctionMap.MidBArgumentError).crossCons((env.lookupVariable(SymbolCatalog.RestFunbParams)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))   , null, globals)).forceAllSolutions();
			
			
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		
		/// <summary>
		/// Unlike the LeftB and RightB wrappers, this does no empty-stream check and returns the
		/// list matcher's result as is. A non-segment expression fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMidBParams(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)			
			{
				return MatchMidBParamList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Requires at least one element: nil fails. Otherwise Start binds to the first element,
		/// and the tail is handed on whole to BindLenOptSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMidBParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))			
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Start, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp now holds the tail after Start, which may be nil; it is passed as both list
			// arguments.
			return BindLenOptSegment(exp, exp, cframe, env, globals);
		}

		
		/// <summary>
		/// Always succeeds: it binds LenOpt to a new SegmentAtom over exp, so any number of
		/// trailing elements, including none, stay together. A tail of (n) gives LenOpt wrapping
		/// (n); a nil tail gives it wrapping nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLenOptSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LenOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		
		/// <summary>
		/// Gates on equalp with VbaMidBFunc and returns the frame unchanged on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMidBFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! expr.equalp(VbFunctionMap.VbaMidBFunc))			
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			
			return cframe;
		}

		
		/// <summary>
		/// Interleaves the solutions of z1215467 on (exp, cframe) with a GenericPromise. The
		/// promise holds this instance, selector 40 and the original arguments instead of being
		/// called directly here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// oldCframe keeps the frame as passed in; that is the frame the promise captures for
			// the second alternative.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__0 = null;
			
			aux__0 = z1215467(exp, cframe, env, globals);
			return aux__0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 40, new System.Object[]{exp, oldCframe, env, globals}));
		}

		
		/// <summary>
		/// Single-alternative wrapper that delegates to MatchCallTypeForm with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallTypeAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCallTypeForm(exp, cframe, env, globals);
		}

		
		/// <summary>
		/// wfeFunctorCheckExpression is given the CallType symbol. A non-null result is reassigned
		/// to exp and cast to Compound, and its cdr (everything after the first element) goes to
		/// MatchCallTypeArgs. A null result means no match and gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallTypeForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)			
			{
				return MatchCallTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Needs at least two elements. The first is skipped without being examined, and the second
		/// must satisfy MatchParamListTypeForm. For example, in (x p y z), x is skipped, p is
		/// matched, and (y z) is captured for the continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))			
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (! (  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))			
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ssol_head = MatchParamListTypeForm(exp.car, cframe, env, globals);
				
				// flatmap applies the continuation (selector 39, holding the rest of the list, env
				// and globals) to every frame in ssol_head. cframe is not among the captured
				// values; the frames come from ssol_head.
				return ssol_head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Starts the walk with the whole list as both the remaining list and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRemainingElementsFrom(exp, exp, cframe, env, globals);
		}

		
		/// <summary>
		/// Walks the list one element at a time, threading im2 through MatchAnyElement. A
		/// single-solution result replaces im2 and the loop continues. A multi-solution result
		/// hands the remaining list to a GenericInternalFunction (selector 38) via flatmap and
		/// returns. A failed element ends the walk through MatchEndOfSequence, which succeeds only
		/// if nothing is left.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingElementsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux__0 = null;
			// im2 is the frame carried between iterations, while cframe keeps the frame the walk
			// started with; both MatchEndOfSequence calls below receive cframe.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame im2 = cframe;
			
			
			while (!(  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))			
			{
				if (! ((aux__0 = MatchAnyElement(exp.car, im2, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))				
				{
					// exp advances before the branch so that the continuation below captures the
					// list after the element just matched.
					exp = exp.cdr;
					// A singleton result needs no flatmap continuation; its one frame simply
					// becomes im2.
					if (aux__0.isSingletonStream())					
					{
						im2 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux__0.getHead();
					}
					else
					{
						return aux__0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchEndOfSequence(exp, cframe, env, globals);
				}
			}
			
			
			// Reached when the list is exhausted, so exp is nil here and MatchEndOfSequence
			// returns cframe.
			return MatchEndOfSequence(exp, cframe, env, globals);
		}

		
		/// <summary>
		/// Matches any element: it adds no bindings, never inspects exp, and returns the incoming
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return cframe;
		}

		
		/// <summary>
		/// Succeeds with the given frame only for nil, meaning every element was consumed; any
		/// remaining element yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)			
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Checks exp against the ParamListType functor the same way MatchCallTypeForm checks
		/// CallType, passing the cdr after the head to MatchSequenceTail. A null check result gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListTypeForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)			
			{
				return MatchSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
