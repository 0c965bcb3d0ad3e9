/*
 * Pattern-matching steps for rule closures over s-expressions: each matcher tests an expression
 * and returns a Flowable stream of frames, and the empty stream means no match. Bind methods
 * extend the incoming frame and return it as the result. Segment matchers unwrap a SegmentAtom and
 * then do one of two things: bind its head to Dbase and its tail to S20, or scan it position by
 * position for a VbPropList or VbProp form while binding the skipped prefix to S4. Steps that can
 * yield several frames hand each frame, with the remaining list, to numbered
 * GenericInternalFunction or GenericPromise continuations. AddDataBindings instead calls functions
 * looked up in the environment, may reassign Tbl, and then records and returns data-binding
 * information.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Evaluation4
{
	public partial class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a SegmentAtom; any other expression, including a plain list, gives the
		/// empty stream.
		/// </summary>
		public Flowable MatchFirstDbaseSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return BindFirstDbase(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one element. For segment (d x y), Dbase is bound to d and the tail (x y)
		/// goes on. An empty segment yields the empty stream with no binding made.
		/// </summary>
		public Flowable BindFirstDbase(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.DbaseSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindFirstDbaseRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S20 to a SegmentAtom running from exp to the end of the list; iseg is not read.
		/// The extended frame is returned directly as the result.
		/// </summary>
		public Flowable BindFirstDbaseRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(GeneratorSymbols.S20Symbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Only a SegmentAtom is scanned; anything else fails at once with the empty stream.
		/// </summary>
		public Flowable MatchVbPropListSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ScanVbPropListSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ScanVbPropListSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanVbPropListPositions(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each start position in turn. S4 is bound once to the skipped atom, which runs from
		/// iseg up to the current position, and setEnd widens it as the loop advances. For (a b P
		/// c) with P matching, S4 covers (a b) when P is tried.
		/// </summary>
		public Flowable ScanVbPropListPositions(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var startFrame = cframe;
			Flowable matches = null;
			var skipped = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S4Symbol, (Flowable) skipped));
			while (exp != Compound.nil)
			{
				// At the first position that gives any frame, those frames are interleaved with
				// promise 35. The promise receives the current position, the segment start and
				// startFrame, the frame from before S4 was bound.
				if ((matches = MatchVbPropListAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return matches.interleave(new GenericPromise(this, 35, new object[] {exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				skipped.setEnd(exp);
			}
			// exp is nil here, so this call always returns the empty stream.
			return MatchVbPropListAt(exp, cframe, env, globals);
		}
		/// <summary>
		/// MatchVbPropList tests the head element; each frame it produces goes to continuation 34
		/// together with the tail list.
		/// </summary>
		public Flowable MatchVbPropListAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchVbPropList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 34, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds S5 to the whole remaining list as a segment; iseg receives the same value and is
		/// not read.
		/// </summary>
		public Flowable MatchVbPropListRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindVbPropListRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindVbPropListRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(GeneratorSymbols.S5Symbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not headed by VbPropList; otherwise
		/// the cdr of its result holds the arguments.
		/// </summary>
		public Flowable MatchVbPropList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.VbPropListSymbol)) != null)
			{
				return MatchVbPropListArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be equalp to BindingAtoms.DataFieldName, and everything after it
		/// is bound to Fld as one segment. So (VbPropList DataFieldName a b) binds Fld to (a b),
		/// while a missing or different first argument fails.
		/// </summary>
		public Flowable MatchVbPropListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.car.equalp(BindingAtoms.DataFieldName)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindFieldRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindFieldRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(GeneratorSymbols.FldSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable AddDataBindings(Environment env, Globals globals)
		{
			Flowable isDataEnvironment;
			// Equal is applied to the argument list (Tbl EmptyString); any head other than FALSE
			// takes the lookup branch, otherwise the result is FALSE.
			if ((env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons(BindingAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE))
			{
				Flowable equal = env.lookupVariable(GeneratorSymbols.EqualSymbol);
				// Chains IdRef on Dbase, then the symbol-table GetType, then GetCompleteName, then
				// GetAncestorAllSources, wrapping each result as a one-element argument list.
				Flowable ancestorSources = env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(
					MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(
						MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(
							env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbaseSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil),
							null, globals).crossCons(Compound.nil),
						null, globals).crossCons(Compound.nil),
					null, globals);
				Flowable typeDot = env.lookupVariable(GeneratorSymbols.TypeDotSymbol);
				Flowable runtimeObjectsIdRef = env.lookupVariable(GeneratorSymbols.IdRefSymbol);
				Compound runtimeObjectsName;
				// The one-element list holding DeRuntimeObjectsName is built on first use and kept
				// in the static BindingAtoms.CachedCompoundTwentyOne for later calls.
				// CachedCompoundTwenty plays the same role for DataEnvironmentName.
				if (BindingAtoms.CachedCompoundTwentyOne != null)
				{
					runtimeObjectsName = BindingAtoms.CachedCompoundTwentyOne;
				}
				else
				{
					runtimeObjectsName = new Compound(BindingAtoms.DeRuntimeObjectsName, Compound.nil);
					BindingAtoms.CachedCompoundTwentyOne = runtimeObjectsName;
				}
				Flowable runtimeObjectsRef = runtimeObjectsIdRef.apply(runtimeObjectsName, null, globals);
				Flowable dataEnvironmentIdRef = env.lookupVariable(GeneratorSymbols.IdRefSymbol);
				Compound dataEnvironmentName;
				if (BindingAtoms.CachedCompoundTwenty != null)
				{
					dataEnvironmentName = BindingAtoms.CachedCompoundTwenty;
				}
				else
				{
					dataEnvironmentName = new Compound(BindingAtoms.DataEnvironmentName, Compound.nil);
					BindingAtoms.CachedCompoundTwenty = dataEnvironmentName;
				}
				// Equal compares the ancestor sources with TypeDot applied to the two IdRef
				// results.
				isDataEnvironment = equal.apply(ancestorSources.crossCons(typeDot.apply(runtimeObjectsRef.crossCons(dataEnvironmentIdRef.apply(dataEnvironmentName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				isDataEnvironment = Globals.FALSE;
			}
			// When the check gives FALSE, TRUE is used and Tbl keeps its value. Otherwise Tbl is
			// set to GetDataEnvironmentFirstCommand applied to Dbase.
			Flowable tableUpdate = isDataEnvironment.getHead() == Globals.FALSE
				? Globals.TRUE
				: env.setVariable(GeneratorSymbols.TblSymbol, env.lookupVariable(GeneratorSymbols.GetDataEnvironmentFirstCommandSymbol).apply(env.lookupVariable(GeneratorSymbols.DbaseSymbol).crossCons(Compound.nil), null, globals));
			// Forcing here makes any Tbl assignment run before the next line looks Tbl up.
			tableUpdate.forceAllSolutions();
			// Arguments are Type, Name, the elements of Data spliced in by crossAppend, then Tbl
			// last; Data = (d1 d2) gives (Type Name d1 d2 Tbl). The result is forced and
			// discarded.
			env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataSymbol).crossAppend(env.lookupVariable(GeneratorSymbols.TblSymbol).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
			// RestObjects is appended to nil so that its elements become the argument list; the
			// result of GetDataBindingsInfo1 is the method's stream.
			return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend(Compound.nil), null, globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp is headed by EPair.
		/// </summary>
		public Flowable MatchEPair2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol)) != null)
			{
				return MatchEPairArgs2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first EPair argument must be a segment containing a VbProp form, and each resulting
		/// frame goes with the remaining arguments to continuation 33. An EPair with no arguments
		/// fails.
		/// </summary>
		public Flowable MatchEPairArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchVbPropSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 33, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only with exactly one argument, such as (s) but not () or (s t), and that
		/// argument must be a non-empty segment.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return MatchDbaseSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDbaseSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return BindDbase(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the same symbols as BindFirstDbase: Dbase to the head and, through BindDbaseRest,
		/// S20 to the tail.
		/// </summary>
		public Flowable BindDbase(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.DbaseSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindDbaseRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindDbaseRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(GeneratorSymbols.S20Symbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchVbPropSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ScanVbPropSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ScanVbPropSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanVbPropPositions(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as ScanVbPropListPositions, but it tests VbProp forms, binds S4 to the skipped
		/// prefix and resumes through promise 32.
		/// </summary>
		public Flowable ScanVbPropPositions(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var startFrame = cframe;
			Flowable matches = null;
			var skipped = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S4Symbol, (Flowable) skipped));
			while (exp != Compound.nil)
			{
				if ((matches = MatchVbPropAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return matches.interleave(new GenericPromise(this, 32, new object[] {exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				skipped.setEnd(exp);
			}
			// Reached only when no position matched; exp is nil, so the result is the empty
			// stream.
			return MatchVbPropAt(exp, cframe, env, globals);
		}
		public Flowable MatchVbPropAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each frame from MatchVbProp2 is carried on with the tail list, which continuation
				// 31 handles.
				return MatchVbProp2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 31, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// S5 receives all of exp as a segment; iseg is unused.
		/// </summary>
		public Flowable MatchVbPropRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindVbPropRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindVbPropRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(GeneratorSymbols.S5Symbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Only forms headed by VbProp pass, and their arguments go on to BindQueryTerms.
		/// </summary>
		public Flowable MatchVbProp2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.VbPropSymbol)) != null)
			{
				return BindQueryTerms(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
