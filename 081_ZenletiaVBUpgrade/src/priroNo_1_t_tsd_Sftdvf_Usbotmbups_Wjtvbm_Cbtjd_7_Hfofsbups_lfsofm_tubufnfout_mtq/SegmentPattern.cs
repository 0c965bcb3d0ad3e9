/*
 * Matches a seq form by splitting its arguments at a head element of the
 * RBlockEndingWithFunctionReturnAtom type. The elements before the head are bound under S1Atom as
 * a segment, and every element after it must be of the RCommentStatementAtom type. Each head
 * position that fits yields a frame, and later positions are searched lazily through a promise
 * interleaved with the earlier results. The call method resumes these steps: label 1 retries from
 * the next position, and label 0 goes on checking elements after a multi-valued type check.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
	[Serializable]
	public class SegmentPattern : Property
	{
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			
			Frame frame = PairFrame.nil;
			result = MatchSegmentEntry(exp, frame, env, globals);
			
			return result;
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				case 1:
				result = MatchSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
				case 0:
				result = MatchSegmentElements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			}
			
			return result;
		}
		
		public Flowable MatchSegmentEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.SeqKeyword))))
			{
				return MatchSegmentSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable result = null;
			// The segment runs from iseg to exp and starts empty. It is bound into the frame
			// before the loop, so setEnd below widens the bound segment in place.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(VbStatementSymbols.S1Atom, (Flowable)segment));
			while ((exp != Compound.nil))
			{
				if ((result = MatchSegmentHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The promise restarts from startFrame, not cframe, so the next attempt binds
					// a new SegmentAtom and leaves the one in this result untouched. Example: in
					// (seq a b c) with b the first head that fits, the result has S1 covering a,
					// and the promise then tries c as head with S1 covering a and b.
					return result.interleave(new GenericPromise(this, 1, new object[] {exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			
			return MatchSegmentHead(exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			
			{
				// The head must be of the same type that these patterns are registered under.
				if (!AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				 exp = exp.cdr;
			}
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame currentFrame = cframe;
			while ((exp != Compound.nil))
			{
				// A matching element advances exp. A singleton result continues the loop with its
				// frame, while a stream of frames is continued per frame through label 0.
				if ((result = CheckSegmentType(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						currentFrame = (Frame)result.getHead();
					}
					else
					{
						return result.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					// An element failing the type check leaves exp non-nil, so the match fails.
					return FinishSegmentMatch(exp, cframe, env, globals);
				}
			}
			
			return FinishSegmentMatch(exp, cframe, env, globals);
		}
		
		public Flowable CheckSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!AMHelper.isType(VbStatementSymbols.RCommentStatementAtom, exp, env, globals)))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		public Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when every element has been consumed.
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public SegmentPattern(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = VbStatementSymbols.RBlockEndingWithFunctionReturnAtom;
			// Defined under the same atom as the choice pattern; whichever is constructed later
			// is tried before the earlier entry.
			this.env.defineVariable(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, this);
		}
	}
}
