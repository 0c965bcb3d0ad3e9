/*
 * Same split-scanning matcher as ExpansionMatcher, but accepting only two head keywords:
 * MultiplyKeywordSymbol first, then DivideKeywordSymbol through a lazy promise. smatch begins with
 * an empty frame; each frame from the head match is flat-mapped through call label 2 into
 * ExpandSequenceSegments, which binds S1 to the elements before a typed element and S2 to those
 * after it. Later splits and the second keyword alternative are deferred promises that re-enter
 * via call with their stored labels and argument arrays.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures7
{
	[Serializable()]
	public class SequenceMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// A null from wfeCheckExpression yields the empty stream; otherwise the result is cast to
		/// Compound and matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchSequenceCompound((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Nil never matches; the head is matched against the keywords and each frame is handed to
		/// label 2 with the tail.
		/// </summary>
		public Flowable MatchSequenceCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchSequenceBranches(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSequenceSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSequenceSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Example: tail (x y z) with only z typed: S1 widens to (x y), the match at (z) binds S2
		/// to the empty remainder, and the label 1 resumption at nil yields nothing more.
		/// </summary>
		public Flowable ExpandSequenceSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Retains the frame without S1 so resumed scans bind a new segment rather than the one
			// widened below by setEnd.
			Frame cframeAux = cframe;
			Flowable temp = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.S1Symbol, seg));
			while (exp != Compound.nil)
			{
				if ((temp = MatchSequenceHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return temp.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, cframeAux, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so MatchSequenceHead returns the empty stream.
			return MatchSequenceHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element at exp must pass the type check; the rest of the list after it becomes the
		/// S2 remainder.
		/// </summary>
		public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!AMHelper.isType(RuleSymbols.TwipsToPixelsExpressionSymbol, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSequenceRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSequenceRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame extended with S2 is itself returned as the single result.
			return cframe = cframe.addBinding(new Binding(RuleSymbols.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchSequenceBranches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeAux = cframe;
			Flowable temp = null;
			// MultiplyKeywordSymbol is tried first; the Divide alternative (label 0) is
			// interleaved lazily after it.
			temp = MatchSequenceSpliceKeyword(exp, cframe, env, globals);
			return temp.interleave(new GenericPromise(this, 0, new object[]{exp, cframeAux, env, globals}));
		}
		
		public Flowable MatchSequenceRestKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Also accepts a typed expression whose inner expression equals the keyword; a match
			// returns the frame unchanged.
			if (!(exp.equalp(RuleSymbols.DivideKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.DivideKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		public Flowable MatchSequenceSpliceKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(RuleSymbols.MultiplyKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MultiplyKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Label 2 takes its frame from arg via flatmap; labels 1 and 0 rebuild every argument from
		/// state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable temp = null;
			switch (label)
			{
				case 2:
					temp = MatchSequenceSegments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					temp = ExpandSequenceSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 0:
					temp = MatchSequenceRestKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return temp;
		}
		
		/// <summary>
		/// Defines this matcher in env under TwipsToPixelsExpressionSymbol, the symbol
		/// MatchSequenceHead checks elements against.
		/// </summary>
		public SequenceMatcher(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = RuleSymbols.TwipsToPixelsExpressionSymbol;
			env.defineVariable(RuleSymbols.TwipsToPixelsExpressionSymbol, this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			res = MatchSequenceExpression(exp, cframe, env, globals);
			return res;
		}
	}
	
}
