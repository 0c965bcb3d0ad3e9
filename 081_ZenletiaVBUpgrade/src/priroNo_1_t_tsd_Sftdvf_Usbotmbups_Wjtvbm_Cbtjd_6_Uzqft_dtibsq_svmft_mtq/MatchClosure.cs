/*
 * Implements a pattern-matching closure for an s-expression runtime; `apply` picks one of five
 * bodies by `closureid`. Body 0 binds an array reference and its optional trailing arguments. It
 * then looks up a type for that reference through the symbol table and tries type patterns in a
 * fixed order, returning a result built from the first one that matches. Bodies 1 and 3 map a
 * fresh closure of id 2 or 4 over a bound list of ranges; bodies 2 and 4 bind one argument and
 * call a zero-argument function found in the environment. Each matcher returns
 * `KStream.theEmptyStream` on failure, a `Frame` of bindings on success, or a stream of
 * alternative frames. Backtracking and deferred steps are packed into
 * `GenericInternalFunction`/`GenericPromise` objects with numeric labels, which the runtime hands
 * back to `call`.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using System;

	/// <summary>
	/// A single class serves several closures: `closureid` (ids 0 to 4) selects the body in
	/// `apply`, and `call` labels 0 to 5 resume matching steps that were deferred into streams.
	/// </summary>
	[Serializable()]
	public class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only when `exp` is a list of exactly one element; `(r)` binds Ranges to r. Both
		/// `()` and `(r1 r2)` yield the empty stream, and `apply` then returns or rejects its `exp`
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRangesForEmptyRanges(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolRanges,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls the environment's map-segment function with a new id-4 closure and the bound
		/// Ranges list, so each element goes through `BindRangeForEmptyRange` and then
		/// `EmptyRangeBody`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapEmptyRanges(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply(new MatchClosure(4,env,globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolRanges).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Same one-element rule as `BindRangesForEmptyRanges`, but binds R; it is used by closure
		/// id 4 for each mapped element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRangeForEmptyRange(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolR,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes no arguments; the callee can reach R only through the environment that `apply`
		/// adjoined before calling this.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyRangeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolEmptyRange).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
		/// <summary>
		/// Argument check identical to `BindRangesForEmptyRanges`; this binding feeds closure id 1
		/// and so ends in the keyword variant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRangesForKeywords(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolRanges,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Differs from `MapEmptyRanges` only in mapping an id-2 closure, so elements end in
		/// `EmptyRangeKeywordBody`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapEmptyRangeKeywords(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply(new MatchClosure(2,env,globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolRanges).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// One-element check binding R, as used by closure id 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRangeForKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolR,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Zero-argument call whose only input is the R binding visible in `env`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyRangeKeywordBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolEmptyRangeKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
		/// <summary>
		/// Requires at least one argument: the first is bound to ArrayRef and the remainder,
		/// possibly empty, becomes the InnerTypeOpt segment. For example `(a)` gives an empty
		/// segment and `(a t u)` gives the segment `(t u)`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArrayRefArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArrayRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			{
				return BindInnerTypeOpt(exp,exp,cframe,env,globals);
			}

		}
		/// <summary>
		/// Binds the entire remaining list as one segment running from `exp` to the list end, so
		/// this step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInnerTypeOpt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 	cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolInnerTypeOpt,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Entry point for closure id 0's body, reached either directly from `apply` or through
		/// `call` label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ArrayTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveArrayType(env,globals);
		}
		/// <summary>
		/// Tries the patterns in order: array, inconsistent dimensions, typed control array, then
		/// any type with a non-empty InnerTypeOpt, and finally a variant fallback. The order
		/// matters because `MatchAny` accepts every value and would hide the later, more specific
		/// cases if it came earlier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveArrayType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Gets the function that `MUtils.the_sexecuting` builds from the GetType symbol and
			// the SymbolTable value, applies it to the bound ArrayRef, and keeps only the first
			// element of the resulting stream as the value to match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cond = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SymbolGetType,env.lookupVariable(SymbolCatalog.SymbolSymbolTable)).apply(env.lookupVariable(SymbolCatalog.SymbolArrayRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each attempt starts from an empty frame; when a matcher yields several frames, only
			// the head is adjoined and the other alternatives are dropped.
			if (!((result=MatchAndArray(cond,frame,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// For an array match, the result is ToRes applied to the element's BasicType,
				// whatever the dimensions matched.
				return env.lookupVariable(SymbolCatalog.SymbolToRes).apply(env.lookupVariable(SymbolCatalog.SymbolBasicType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else if (!((result=MatchInconsistentDimensions(cond,frame,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// A one-argument inconsistent-dimensions form binds Type, and ToRes is applied to
				// that value.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(SymbolCatalog.SymbolToRes).apply(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else if (!((result=MatchAndType(cond,frame,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The typed control-array form also resolves to ToRes of BasicType; its Rest
				// binding is not used here.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(SymbolCatalog.SymbolToRes).apply(env.lookupVariable(SymbolCatalog.SymbolBasicType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else if (!((result=GuardNonEmptyInnerType(MatchAny(cond,frame,env,globals),env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Reached only when the InnerTypeOpt segment is non-empty; the result is
				// SegmentFirst of it, so trailing arguments `(t u)` give the value from t.
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(SymbolCatalog.SymbolSegmentFirst).apply(env.lookupVariable(SymbolCatalog.SymbolInnerTypeOpt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else
			{
				// No pattern matched, so nothing new is bound and the result is the VariantKeyword
				// function called with no arguments.
				result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(SymbolCatalog.SymbolVariantKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			}

		}
		/// <summary>
		/// Filters a match result by the InnerTypeOpt test: an empty input stays empty, a TRUE test
		/// passes `matchresult` through unchanged, and a FALSE test turns it into the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GuardNonEmptyInnerType(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// `matchresult` is cast directly to a Frame; `MatchAny` adds no bindings, so
			// InnerTypeOpt resolves through the outer environment where `BindArrayRefArgs` bound
			// it.
			result=IsInnerTypeNonEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if (result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (!(result.isSingletonStream()))
			{
				// When the test yields several values, `call` label 4 maps each non-FALSE value to
				// `matchresult` and each FALSE value to the empty stream.
				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{matchresult}));
			}
			else if (!(result==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				result=matchresult;
			}
			else
			{
				result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return result;
		}
		/// <summary>
		/// Inverts the EmptySegmentQ predicate on InnerTypeOpt: anything other than FALSE (segment
		/// empty) gives FALSE, and FALSE gives TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsInnerTypeNonEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
			if (env.lookupVariable(SymbolCatalog.SymbolEmptySegmentQ).apply(env.lookupVariable(SymbolCatalog.SymbolInnerTypeOpt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable resulting1 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				returnvalue = resulting1;
			}
			else
			{
				returnvalue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			return returnvalue;
		}
		/// <summary>
		/// Wildcard matcher: it ignores `exp` and succeeds with the frame it was given, which is
		/// why `ResolveArrayType` tries it last and guards it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Accepts a compound headed by the AndType functor and matches its argument list; any
		/// other shape fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolAndType))!=null)
			{
				return MatchAndTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be a control-array or virtual control-array atom; every frame
		/// that succeeds is continued through `call` label 3 into `BindBasicTypeAndRest` on the
		/// remaining arguments. For example, control-array, int, x, y gives BasicType=int and
		/// Rest=(x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return 	MatchAnyControlArray(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,exp.cdr,env,globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one element: it binds BasicType to that element and places everything
		/// after it, possibly nothing, in Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBasicTypeAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolBasicType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRest(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds the rest of the list as one segment; this step always succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return 	cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolRest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyControlArray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// `frame` keeps the incoming frame so that the deferred virtual-array attempt starts
			// from the same bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result=MatchControlArray(exp,cframe,env,globals);
			// The plain control-array match is computed now; the virtual control-array match is
			// deferred in a promise (label 2) and interleaved, so both alternatives can appear in
			// the stream.
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,2,exp,frame,env,globals));
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when `exp` is `equalp` to the virtual
		/// control-array atom literal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVirtualControlArray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(AtomLiterals.VirtualControlArrayAtom)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}{
				return cframe;
			}

		}
		/// <summary>
		/// Like `MatchVirtualControlArray`, but compares against the control-array atom literal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlArray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(AtomLiterals.ControlArrayAtom)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}{
				return cframe;
			}

		}
		/// <summary>
		/// Accepts the AndArrayInconsistentDimensions functor and hands its arguments to
		/// `BindInconsistentType`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInconsistentDimensions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolAndArrayInconsistentDimensions))!=null)
			{
				return BindInconsistentType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument is allowed and it is bound to Type; zero or two or more arguments
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInconsistentType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts the AndArray functor; its first argument is the basic type and the rest are
		/// dimension items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndArray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolAndArray))!=null)
			{
				return BindBasicTypeAndDims(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Fails on an empty argument list; otherwise it binds BasicType and matches the remaining
		/// items as a Dims prefix followed by a redim tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBasicTypeAndDims(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolBasicType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp=exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchDimsSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Splits the list into a Dims prefix and a redim suffix, trying the shortest prefix first.
		/// For the items a, (AndRedim p), the first split (Dims empty, tail a and the AndRedim
		/// form) fails on a. The next has Dims=(a) with a tail the redim matcher accepts, and the
		/// one after that has Dims=(a and the AndRedim form) with an empty tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// `frame` is captured before Dims is added so that the retry through label 1 can bind
			// a fresh Dims segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// The binding holds `seg` itself, so each later `setEnd` call extends the Dims value
			// that this frame already carries.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDims,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
			while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!((result=MatchRedims(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// On success, the other splits are not lost: a promise (label 1) restarts this
					// method one element further along and is interleaved with the current result.
					return 	result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,exp,iseg,frame,env,globals));
				}
				exp=exp.cdr;
				seg.setEnd(exp);
			}
			// At the list end the tail is empty, and `MatchRedims` on an empty list succeeds, so
			// Dims can always take the whole list.
			return MatchRedims(exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRedims(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts the redim sequence with its segment beginning at `exp`.
			return MatchRedimSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Every remaining element must match an AndRedim form, and all those forms must carry
		/// `equalp` P arguments; RedimQ is bound to the segment covering the run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRedimSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// `frame` collects the P bindings across elements; `cframe` receives only RedimQ, and
			// the loop-end return hands back `cframe`.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolRedimQ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
			while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each element is matched against `frame`, so the first AndRedim binds P and later
				// ones must repeat that value.
				if (!((result=MatchRedim(exp.car,frame,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp=exp.cdr;
					if (result.isSingletonStream())
					{
						frame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
					}
					else
					{
						// With several alternative frames, the remainder is continued for each one
						// through `call` label 0, which uses that frame as the new starting frame.
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,exp,iseg,env,globals));
					}
				}
				else
				{
					// An element that is not a matching AndRedim fails the whole sequence, because
					// `MatchEnd` on a non-empty list returns the empty stream.
					return MatchEnd(exp,cframe,env,globals);
				}
				seg.setEnd(exp);
			}
			// Every element matched (or the list was empty), so the frame carrying RedimQ is
			// returned.
			return MatchEnd(exp,cframe,env,globals);
		}
		/// <summary>
		/// One redim item must have the AndRedim form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRedim(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAndRedim(exp,cframe,env,globals);
		}
		/// <summary>
		/// Succeeds with `cframe` only when no elements remain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts the AndRedim functor and binds or checks its single argument as P.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndRedim(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolAndRedim))!=null)
			{
				return BindRedimP(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument is allowed. If P is already bound, the argument must be `equalp` to
		/// it, or the match fails; otherwise P is bound now.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRedimP(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				if (!(cframe.getValue(SymbolCatalog.SymbolP)==null))
				{
					if (!(cframe.getBinding(SymbolCatalog.SymbolP).firstValue().equalp(exp.car)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					exp=exp.cdr;
				}
				else
				{
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolP,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
					exp=exp.cdr;
				}
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes deferred steps. The labels are: 5 closure body after binding, 4 guard filter, 3
		/// type-and-rest binding, 2 virtual control-array match, 1 next Dims split, and 0 remaining
		/// redim items.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch ((int)label)
			{
				case 5 :
					// Adjoins the produced frame to the closure's own `env`, stores that
					// environment in the static `addjoinresult` field, and then runs the
					// array-type body with it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result=ArrayTypeBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 4 :
					// Each test value that is not FALSE yields the saved match result; a FALSE
					// value yields nothing.
					if (!(arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 3 :
					// `arg` is the frame produced by the control-array match; `state` holds the
					// remaining arguments, the environment and the globals.
					result=BindBasicTypeAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 2 :
					// Runs the deferred virtual control-array alternative with the same expression
					// and frame as the plain attempt.
					result=MatchVirtualControlArray((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 1 :
					// Takes `cdr` of the saved position so that the next Dims split includes one
					// more element.
					result=MatchDimsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 0 :
					// Continues the redim run from the saved position, using the alternative frame
					// in `arg`.
					result=MatchRedimSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the body that `apply` runs and is copied by `getcopy`; ids outside 0 to 4 match
		/// no case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// `globals` is accepted but not stored; each call receives globals as its own argument.
		/// </summary>
		public MatchClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Binds the arguments for the selected body and runs it in the closure environment
		/// extended by that frame. If binding fails, a CallXOperator `exp` gives the empty stream,
		/// a symbol `exp` is returned as is, and any other `exp` raises
		/// `OutOfTheLanguageException`.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
			switch ((int)closureid)
			{
				case 4 :
					if (!((r=BindRangeForEmptyRange(args,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result=EmptyRangeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()),globals);
					}
					break;
				case 2 :
					if (!((r=BindRangeForKeyword(args,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result=EmptyRangeKeywordBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()),globals);
					}
					break;
				case 3 :
					if (!((r=BindRangesForEmptyRanges(args,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result=MapEmptyRanges(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()),globals);
					}
					break;
				case 1 :
					if (!((r=BindRangesForKeywords(args,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result=MapEmptyRangeKeywords(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()),globals);
					}
					break;
				case 0 :
					if (!((r=BindArrayRefArgs(args,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Without the CallXOperator marker the body runs at once; with it, the
						// binding stream is flat-mapped through label 5, so the body runs once for
						// each frame.
						if (exp!=SymbolCatalog.SymbolCallXOperator)
						{
							return 	result=ArrayTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r.getHead()),globals);
						}
						else
						{
							return 	r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,globals));
						}
					}
					break;
			}
			// Reached after binding fails in any case 0 to 4; a successful case 1 to 4 skips this
			// block and returns its result.
			if (r==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp==SymbolCatalog.SymbolCallXOperator)
				{
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					return exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}

			}
			return result;
		}
		/// <summary>
		/// Makes a closure with the same id over the given environment; it passes null globals,
		/// which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.MatchClosure(closureid,env,null);
		}
	}
}
