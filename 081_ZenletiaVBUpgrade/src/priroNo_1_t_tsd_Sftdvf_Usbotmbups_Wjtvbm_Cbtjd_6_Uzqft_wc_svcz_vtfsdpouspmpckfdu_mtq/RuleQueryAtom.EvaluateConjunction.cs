/*
 * Matches lists of property forms against three keyword patterns and yields lazy streams of
 * binding frames. The conjunction, segment and unique families each walk a list. At each position
 * they bind the elements skipped so far as a prefix segment and try to match the rest, starting
 * with the element at that position. The first position with a non-empty result is returned
 * interleaved with a GenericPromise built from exp, iseg, the frame from before the prefix
 * binding, env and globals. Matching one element checks its functor against VbPropSymbol, then a
 * keyword, then binds the remaining arguments. EvaluateNotQuery and EvaluateUniqueQuery start from
 * the PropertiesSymbol value in the environment and adjoin the first matching frame.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq
{
	public partial class RuleQueryAtom : ClosureAtom
	{
		public Flowable EvaluateConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Starts the scan with an empty prefix, because iseg and exp are the same list.
			return InterleaveConjunction(exp, exp, cframe, env, globals);
		}
		public Flowable InterleaveConjunction(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame from before the prefix binding, so the promise below starts from a
			// frame that does not yet hold BeforeSymbol.
			Frame frame = cframe;
			Flowable items = null;
			// theSeg spans from iseg up to exp, which is the elements skipped so far; at first it
			// is empty.
			SegmentAtom theSeg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.BeforeSymbol, theSeg));
			while (exp != Compound.nil)
			{
				// Example with list (a b c) where only b matches: the try on (a b c) yields the
				// empty stream, so exp moves to (b c) and the prefix becomes (a); the try on (b c)
				// is non-empty and is returned at once.
				if ((items = this.EvaluateConjunctionRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Later positions are not scanned here; the promise receives the current exp
					// and iseg, and its results are interleaved with the current ones.
					return items.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, frame, env, globals }));
				}
				else
				{
					exp = ((Compound)(exp.cdr));
					// Widens theSeg, the object given to the binding above, so the prefix covers
					// the element just skipped.
					theSeg.setEnd(exp);
				}
			}
			// Reached only when exp is nil, so this returns the empty stream: no position matched.
			return EvaluateConjunctionRest(exp, cframe, env, globals);
		}
		public Flowable EvaluateConjunctionRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Only the head element is matched here; the frames it yields are flat-mapped
				// through the internal function, which is given the tail exp.cdr, env and globals.
				Flowable operands = this.ExpandOperator(exp.car, cframe, env, globals);
				return operands.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				// An empty list has no element to match.
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateDisjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDisjunctionArgs(exp, exp, cframe, env, globals);
		}
		public Flowable BindDisjunctionArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds AfterSymbol to all of exp through the end of the list and returns the extended
			// frame itself as the result.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.AfterSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable ExpandOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the element is not headed by VbPropSymbol; otherwise the result
			// is used as a Compound whose cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbPropSymbol)) != null)
			{
				return SkipKeywordHead(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable SkipKeywordHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Continues only when the arguments are non-empty and the first one equals KeywordHead
			// by equalp; an empty list or another keyword gives no match.
			if (!(exp == Compound.nil || !exp.car.equalp(CachedCompounds.KeywordHead)))
			{
				exp = ((Compound)(exp.cdr));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindQueryArgs(exp, exp, cframe, env, globals);
		}
		public Flowable BindQueryArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the arguments after the keyword, possibly none, to RestSymbol and returns the
			// frame as the result.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateNotQuery(Environment env, Globals globals)
		{
			// Uses the head of the PropertiesSymbol value; only a SegmentAtom head can match.
			Sexp tmp_meta_item = env.lookupVariable(SymbolRegistry.PropertiesSymbol).getHead();
			Flowable meta_item = null;
			Frame frame = PairFrame.nil;
			// Matching begins from an empty frame, so the result holds only bindings made by the
			// segment family.
			if ((meta_item = this.EvaluateSegmentQuery(tmp_meta_item, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution is used; its bindings are added to the environment so
				// that FontValueSymbol, bound by BindSegmentQuery, can be read.
				env = env.adjoin(((Frame)(meta_item.getHead())));
				return env.lookupVariable(SymbolRegistry.FontValueSymbol);
			}
			else
			{
				meta_item = PairFrame.nil;
				// With no matching element the result is the empty list, not the empty stream.
				return Compound.nil;
			}
		}
		public Flowable EvaluateSegmentQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				// segmentValue supplies the segment's elements as the list to scan.
				return EvaluateSegmentArgs(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentArgs(exp, exp, cframe, env, globals);
		}
		public Flowable InterleaveSegmentArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable items = null;
			SegmentAtom theSeg = new SegmentAtom(iseg, exp);
			// Same scan as InterleaveConjunction, with the prefix bound to ScopeTagOne.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ScopeTagOne, theSeg));
			while (exp != Compound.nil)
			{
				if ((items = this.EvaluateSegmentRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return items.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, frame, env, globals }));
				}
				else
				{
					exp = ((Compound)(exp.cdr));
					theSeg.setEnd(exp);
				}
			}
			return EvaluateSegmentRest(exp, cframe, env, globals);
		}
		public Flowable EvaluateSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable operands = this.ExpandSegmentOperator(exp.car, cframe, env, globals);
				// As in EvaluateConjunctionRest, the tail, env and globals go to the internal
				// function.
				return operands.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds ScopeTagTwo to exp through the end of the list.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ScopeTagTwo, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable ExpandSegmentOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbPropSymbol)) != null)
			{
				return SkipSegmentKeyword(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable SkipSegmentKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same check as SkipKeywordHead, but the first argument must be SegmentKeyword.
			if (!(exp == Compound.nil || !exp.car.equalp(CachedCompounds.SegmentKeyword)))
			{
				exp = ((Compound)(exp.cdr));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentQuery(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentQuery(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The arguments after SegmentKeyword become FontValueSymbol, the value that
			// EvaluateNotQuery returns.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FontValueSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateUniqueQuery(Environment env, Globals globals)
		{
			Sexp tmp_meta_item = env.lookupVariable(SymbolRegistry.PropertiesSymbol).getHead();
			Flowable meta_item = null;
			Frame frame = PairFrame.nil;
			// As in EvaluateNotQuery, only the first solution's frame is adjoined before the query
			// runs.
			if ((meta_item = EvaluateUniqueArgs(tmp_meta_item, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(meta_item.getHead())));
				return RunUniqueQuery(env, globals);
			}
			else
			{
				meta_item = PairFrame.nil;
				env = env.adjoin(((Frame)(meta_item.getHead())));
				// Without a match, the PropertiesSymbol value is returned as it was found.
				return env.lookupVariable(SymbolRegistry.PropertiesSymbol);
			}
		}
		public Flowable RunUniqueQuery(Environment env, Globals globals)
		{
			// Sets the flag variable to TRUE and calls forceAllSolutions on what setVariable
			// returns, before the call below.
			env.setVariable(SymbolRegistry.GlobalUserControlUsingToolboxBitmapSymbol, Globals.TRUE).forceAllSolutions();
			// Applies the SegmentSymbol value to an argument list joined with crossAppend from the
			// ScopeTagZero prefix and the ScopeTagOne value, ending in nil, with null as the
			// second argument.
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ScopeTagZero).crossAppend(env.lookupVariable(SymbolRegistry.ScopeTagOne).crossAppend(Compound.nil)), null, globals);
		}
		public Flowable EvaluateUniqueArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateUniqueSegment(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateUniqueSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveUniqueArgs(exp, exp, cframe, env, globals);
		}
		public Flowable InterleaveUniqueArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable items = null;
			SegmentAtom theSeg = new SegmentAtom(iseg, exp);
			// The prefix goes to ScopeTagZero here; BindUniqueTail binds ScopeTagOne, and
			// RunUniqueQuery reads both.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ScopeTagZero, theSeg));
			while (exp != Compound.nil)
			{
				if ((items = this.EvaluateUniqueRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return items.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, frame, env, globals }));
				}
				else
				{
					exp = ((Compound)(exp.cdr));
					theSeg.setEnd(exp);
				}
			}
			return EvaluateUniqueRest(exp, cframe, env, globals);
		}
		public Flowable EvaluateUniqueRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable operands = this.ExpandUniqueOperator(exp.car, cframe, env, globals);
				return operands.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindUniqueArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindUniqueTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindUniqueTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds ScopeTagOne to exp through the end of the list.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ScopeTagOne, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable ExpandUniqueOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbPropSymbol)) != null)
			{
				return SkipUniqueKeyword(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else 
            {
				return KStream.theEmptyStream;
            }
		}

		public Flowable SkipUniqueKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument must be UniqueKeyword by equalp.
			if (!(exp == Compound.nil || !exp.car.equalp(CachedCompounds.UniqueKeyword)))
			{
				exp = ((Compound)(exp.cdr));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// At least one argument must follow the keyword and is bound to ValueSymbol, so a form
			// holding only UniqueKeyword gives no match.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ValueSymbol, exp.car));
				exp = ((Compound)(exp.cdr));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindUniqueQuery(exp, exp, cframe, env, globals);
		}
		public Flowable BindUniqueQuery(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the arguments after the value, possibly none, to FlagSymbol.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FlagSymbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateTopLevelQuery(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			Flowable items;
			// Accepts only a list of exactly one element; nil and lists of two or more elements
			// give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				if ((exp.car is SegmentAtom))
				{
					// BindFiveArguments works on the segment's elements, and its empty stream
					// means failure.
					items = BindFiveArguments(((SegmentAtom)(exp.car)).segmentValue(), frame, env, globals);
					if (items == KStream.theEmptyStream)
					{
						return KStream.theEmptyStream;
					}
					// A non-empty result is used as a single Frame and returned.
					frame = ((Frame)(items));
				}
				else 
                {
					return KStream.theEmptyStream;
                }
				return frame;
			}else{
                return KStream.theEmptyStream;
            }
		}
	}
}
