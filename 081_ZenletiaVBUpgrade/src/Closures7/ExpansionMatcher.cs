/*
 * Matches a list whose head is one of five keyword symbols and whose tail holds an element passing
 * the TwipsToPixelsExpressionSymbol type check, yielding a lazy stream of binding frames. smatch
 * starts from an empty frame, MatchBranches tries the keywords as interleaved alternatives, and
 * each resulting frame is flat-mapped into a scan of the list's tail. ExpandSegments walks the
 * tail, binding S1 to the elements before a typed element and S2 to those after it, with later
 * splits offered lazily. Deferred steps re-enter through call, which dispatches on the integer
 * label stored with each promise or function and its argument array.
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
	public class ExpansionMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// A null result from wfeCheckExpression means no match, so the empty stream is returned;
		/// otherwise the checked expression is treated as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchCompound((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty list cannot match; otherwise each frame produced by the head keyword match is
		/// passed by flatmap to call label 5, which scans the tail.
		/// </summary>
		public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchBranches(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// iseg stays fixed at the start of the tail while exp advances, so S1 always covers the
		/// elements from iseg up to the current position.
		/// </summary>
		public Flowable ExpandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The unextended frame is kept so the lazy resumption can bind a fresh S1 segment
			// instead of reusing the one mutated below.
			Frame cframeAux = cframe;
			Flowable temp = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// seg is bound before the loop and then widened in place by setEnd, so the binding
			// follows the scan until a match is returned. Example: for tail (a b c) with only b
			// typed, S1 grows to (a) and the match at (b c) binds S2 to (c).
			cframe = cframe.addBinding(new Binding(RuleSymbols.S1Symbol, seg));
			while (exp != Compound.nil)
			{
				if ((temp = MatchTypeHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The match found here comes first, and the promise resumes the scan one
					// element further (label 4) to produce any later splits.
					return temp.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, cframeAux, env, globals}));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// Reached only when exp is nil, where MatchTypeHead returns the empty stream.
			return MatchTypeHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when the current element passes the type check, then binds the elements
		/// after it as the remainder.
		/// </summary>
		public Flowable MatchTypeHead(Compound exp, Frame cframe, Environment env, Globals globals)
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
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S2 covers exp through the list's end; the extended frame is returned as the single
		/// result.
		/// </summary>
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Alternatives in order: PlusKeywordSymbol here, then through labels 3, 2, 1 and 0 the
		/// Minus, Multiply, Divide and Paren keywords, each interleaved lazily with the rest.
		/// </summary>
		public Flowable MatchBranches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeAux = cframe;
			Flowable temp = null;
			temp = MatchCallKeyword(exp, cframe, env, globals);
			return temp.interleave(new GenericPromise(this, 3, new object[]{exp, cframeAux, env, globals}));
		}
		
		public Flowable MatchRestKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts the keyword itself or a typed expression wrapping it; on a match the frame
			// passes through unchanged.
			if (!(exp.equalp(RuleSymbols.ParenKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ParenKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		public Flowable MatchSpliceKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(RuleSymbols.DivideKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.DivideKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		public Flowable MatchVarKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(RuleSymbols.MultiplyKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MultiplyKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		public Flowable MatchDefineKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(RuleSymbols.MinusKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MinusKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		public Flowable MatchCallKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(RuleSymbols.PlusKeywordSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.PlusKeywordSymbol))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Labels 0 to 4 read everything from state, while label 5 takes the frame flatmap passes
		/// in arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable temp = null;
			switch (label)
			{
				case 5:
					temp = MatchSegments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					temp = ExpandSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 3:
					temp = MatchDefineKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 2, new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				case 2:
					temp = MatchVarKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 1, new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				case 1:
					temp = MatchSpliceKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 0, new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				case 0:
					temp = MatchRestKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
			}
			return temp;
		}
		
		/// <summary>
		/// Registers this matcher in env under the same symbol MatchTypeHead passes to
		/// AMHelper.isType.
		/// </summary>
		public ExpansionMatcher(Environment e, Globals g)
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
			res = MatchExpression(exp, cframe, env, globals);
			return res;
		}
	}
	
}
