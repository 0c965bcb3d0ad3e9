/*
 * Matches an expression against eight fixed keyword symbols and reports each hit as a frame in a
 * lazy stream. smatch starts from the empty frame and calls MatchKeywordChain, which tests the
 * first keyword at once and defers the rest through a GenericPromise carrying label 6. When that
 * promise is forced, call runs the matcher for its label and chains a promise for the next lower
 * label, down to 0, which ends the chain. Each matcher accepts either the bare symbol or a typed
 * expression whose inner expression equals it. On a match it passes the incoming frame through
 * unchanged, binding nothing.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	/// <summary>
	/// Each promise's state array holds the expression, frame, environment and globals in that
	/// order, and call relies on that order when it casts the entries back.
	/// </summary>
	[Serializable]
	public class KeywordPattern: Property
	{
		/// <summary>
		/// Yields matches of the first keyword first, then interleaves those of the other seven;
		/// the later matchers run only when the stream is forced past the first result.
		/// </summary>
		public Flowable MatchKeywordChain(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lcframe = cframe;
			Flowable fres = null;
			fres = MatchFirstKeyword(exp,cframe,env,globals);
			// Label 6 makes call start at the second keyword, and lcframe is the frame handed on
			// in the promise state.
			return fres.interleave((Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, lcframe, env, globals }));
		}
		
		/// <summary>
		/// Last link of the chain, reached through label 0. Like every matcher here, it returns the
		/// frame itself as the one-element result, or the empty stream when the expression is
		/// neither the symbol nor a typed expression wrapping it.
		/// </summary>
		public Flowable MatchEighthKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(Symbols.ValinarrayRef) && !(exp.typedExpressionp()   && exp.getExpression().equalp(Symbols.ValinarrayRef))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchSeventhKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(Symbols.WithJokerRef) && !(exp.typedExpressionp()   && exp.getExpression().equalp(Symbols.WithJokerRef))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchSixthKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(Symbols.ToRef) && !(exp.typedExpressionp()   && exp.getExpression().equalp(Symbols.ToRef))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFifthKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(Symbols.PointRef) && !(exp.typedExpressionp()   && exp.getExpression().equalp(Symbols.PointRef))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFourthKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(Symbols.EqualsRef) && !(exp.typedExpressionp()   && exp.getExpression().equalp(Symbols.EqualsRef))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchThirdKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(Symbols.CallRef) && !(exp.typedExpressionp()   && exp.getExpression().equalp(Symbols.CallRef))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchSecondKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(Symbols.IdRef) && !(exp.typedExpressionp()   && exp.getExpression().equalp(Symbols.IdRef))))
			return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Example: for a typed expression wrapping IdRef this returns the empty stream. The result
		/// then comes from MatchSecondKeyword once label 6 is forced, and it is the nil frame that
		/// smatch passed in.
		/// </summary>
		public Flowable MatchFirstKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((!exp.equalp(Symbols.DotRef) && !(exp.typedExpressionp()   && exp.getExpression().equalp(Symbols.DotRef))))
			return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Continuation dispatcher for the promises. Label n runs the matcher for keyword 8 - n (6
		/// gives the second, 0 the eighth) and interleaves it with a promise for label n - 1. Label
		/// 0 runs only the eighth matcher, so forcing stops there.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				case 6:
					return MatchSecondKeyword((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { (Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				case 5:
					return MatchThirdKeyword((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { (Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				case 4:
					return MatchFourthKeyword((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { (Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				case 3:
					return MatchFifthKeyword((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { (Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				case 2:
					return MatchSixthKeyword((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { (Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				case 1:
					return MatchSeventhKeyword((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { (Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3] }));
				case 0:
					return MatchEighthKeyword((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3]);
			}
			// Reached only for labels outside 0 to 6, which the chain above never creates.
			return null;
		}
		
		/// <summary>
		/// Sets the inherited env, globals and type fields before calling defineVariable, because
		/// the registration goes through the env field just assigned. It binds this instance under
		/// VB6FunctorHavingWithoutMap so it can be looked up by that symbol.
		/// </summary>
		public KeywordPattern(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = Symbols.VB6FunctorHavingWithoutMap;
			env.defineVariable(Symbols.VB6FunctorHavingWithoutMap,this);
		}

		/// <summary>
		/// The env and globals parameters shadow the fields set in the constructor, and these
		/// parameters are the ones passed down the chain. Matching begins from PairFrame.nil, so
		/// every result frame is that empty frame.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable rslt=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			rslt = MatchKeywordChain(exp,cframe,env,globals);
			return rslt;
		}
		
	}
	
}
