/*
 * Matches an attribute-list expression against a pattern that looks for one attribute of the form
 * (Id ComVisibleAtom) followed by a single (True) form anywhere in the list. smatch starts from an
 * empty frame and ExpandForm checks the outer functor. ExpandSegmentList then walks the list,
 * binding S1Symbol to the elements before each candidate and S2Symbol to those after a match.
 * Results are lazy streams of frames: flatmap chains each pattern step, and interleave with a
 * promise resumes the scan one element later. call dispatches those deferred steps by label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dpn_wjtjcmf_mtq
{
	[Serializable()]
	public class SegmentForm : Property
	{
		/// <summary>
		/// Yields a stream of binding frames, or the empty stream when exp is not headed by
		/// AttributeListKeywordSymbol.
		/// </summary>
		public Flowable ExpandForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				 ClassSymbols.AttributeListKeywordSymbol)) != null)
			{
				return ExpandSegments(((Compound)(exp)).cdr,
					 cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSegments(Compound exp, Frame cframe,
			 Environment env, Globals globals)
		{
			return ExpandSegmentList(exp, exp, cframe, env, globals);
		}
		public Flowable ExpandSegmentList(Compound exp, Compound iseg, Frame cframe,
			 Environment env, Globals globals)
		{
			// Keeps the frame without the S1 binding so a resumed scan can bind a fresh prefix
			// segment.
			Frame rest = cframe;
			Flowable first = null;
			// The prefix segment runs from the list start iseg up to the current candidate exp;
			// e.g. for (a b X c) it grows from empty to (a b) before X is tried.
			SegmentAtom ws = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ClassSymbols.S1Symbol,
				 ws));
			while (exp != Compound.nil)
			{
				// Stops at the first element that matches and defers all later positions instead
				// of computing them now.
				if ((first = FlatMapRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The promise reaches call label 2, which restarts the scan at exp.cdr with
					// the same list start, so further matches are produced on demand.
					return first.interleave(new GenericPromise(this,
						 2, new object[] { exp, iseg, rest, env, globals }));
				}
				exp = exp.cdr;
				// Moves the end of the prefix segment forward so it covers every element skipped
				// so far.
				ws.setEnd(exp);
			}
			// The loop only exits at nil, so this yields the empty stream.
			return FlatMapRest(exp, cframe, env, globals);
		}
		public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env,
			 Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 1 runs after the element matches and binds the remainder exp.cdr as the
				// suffix segment.
				return ExpandSubexpression(exp.car, cframe, env, globals).flatmap(new
					 GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env,
			 Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe,
			 Environment env, Globals globals)
		{
			// The suffix segment runs from exp to the end of the list.
			return cframe = cframe.addBinding(new Binding(ClassSymbols.S2Symbol,
				 new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ExpandSubexpression(Sexp exp, Frame cframe, Environment env,
			 Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				 ClassSymbols.AttributeKeywordSymbol)) != null)
			{
				return ExpandEachItem(((Compound)(exp)).cdr,
					 cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandEachItem(Compound exp, Frame cframe, Environment env,
			 Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 0 then requires the attribute's remaining arguments to hold exactly one
				// (True) form.
				return ExpandTail(exp.car, cframe, env, globals).flatmap(new
					 GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSingle(Compound exp, Frame cframe, Environment env,
			 Globals globals)
		{
			// Proceeds only for a one-element list; empty or longer lists give no match.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ExpandBody(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandBody(Sexp exp, Frame cframe, Environment env,
			 Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				 ClassSymbols.TrueKeywordSymbol)) != null)
			{
				return CompleteExpansion(((Compound)(exp)).cdr,
					 cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CompleteExpansion(Compound exp, Frame cframe, Environment env,
			 Globals globals)
		{
			if (exp == Compound.nil)
			{
				// A (True) form with arguments does not match.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandTail(Sexp exp, Frame cframe, Environment env,
			 Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
				 ClassSymbols.IdKeywordSymbol)) != null)
			{
				return CheckEllipsisEnd(((Compound)(exp)).cdr,
					 cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckEllipsisEnd(Compound exp, Frame cframe, Environment env,
			 Globals globals)
		{
			// Matches only when the Id form holds exactly one argument equal to ComVisibleAtom.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil ||
				!exp.car.equalp(ComAttributeAtoms.ComVisibleAtom)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes a deferred step; arg carries the frame produced by the previous step for labels
		/// 0 and 1.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				case 2:
					return ExpandSegmentList(((Compound)state[0]).cdr, (Compound)state[1],
						 (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 1:
					return BindSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1],
						 (Globals)state[2]);
				case 0:
					return ExpandSingle((Compound)state[0], (Frame)(object)arg, (Environment)state[1],
						 (Globals)state[2]);
			}
			// An unknown label yields null rather than a stream.
			return null;
		}
		public SegmentForm(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = ClassSymbols.ComVisibleAttributePropSymbol;
			// Registers this instance in the environment under its property symbol at
			// construction.
			env.defineVariable(ClassSymbols.ComVisibleAttributePropSymbol, this);
		}
		public override Flowable smatch(Sexp exp, Environment env,
			 Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = ExpandForm(exp, cframe, env, globals);
			return result;
		}
	}
}
