/*
 * Binds itself in the environment under one symbol and tests an expression against five fixed
 * names, producing the given frame once for each name the expression equals and an empty stream
 * for each miss. smatch starts from the empty pair frame and calls EvaluateChainWithFallback,
 * which checks the fifth name at once and defers the remaining four through a promise labelled 3.
 * call counts the label down from 3 to 0, each case testing one name and deferring the next, so
 * names are tried fifth, fourth, third, second, first.
 */
namespace Zenletia.VBUpgrade.Closures20
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;

	/// <summary>
	/// Its env, globals and type are fields from the base property, set in the constructor before
	/// any matching can happen.
	/// </summary>
	[System.Serializable]
	public class MultiBranchForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{

		/// <summary>
		/// The eager first test is joined with a promise whose state array is expression, frame,
		/// environment, globals. call reads them back by those positions, so the order must stay
		/// fixed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChainWithFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame current_frame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable letresult = null;

		letresult = MatchEpsilonKeyword(exp, cframe, env, globals);
		// Label 3 must match the highest case in call. A larger number would fall into the default
		// branch, and a smaller one would skip tests.
		return letresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {exp, current_frame, env, globals}));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlphaKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each Match method uses the same pattern: equalp against one name, the shared empty
			// stream on a miss, and the unchanged incoming frame on a hit.
			if(!exp.equalp(VbNameTable.MsFormsOleColorName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			// Returning the frame adds no bindings, so a success tells the caller only that the
			// expression matched.
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(VbNameTable.StdTypeOleColorName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGammaKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(VbNameTable.StdoleOleColorName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeltaKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(VbNameTable.SystemColorConstantsName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpsilonKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(VbNameTable.ColorConstantsName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}


		#region LambdaDelayedCallTime
		/// <summary>
		/// Runs one deferred step and reads its four arguments from state by position. For example,
		/// if the expression equals the name MatchGammaKeyword tests, the eager test is empty,
		/// label 3 is empty, label 2 yields the frame, and labels 1 and 0 are empty, so one frame
		/// results.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable alreadyComputed = null;

			switch(label)
			{
				case 3:
					// Each case tests its own name and pairs the result with a promise for the
					// next lower label, keeping later tests deferred until the combined stream
					// asks for them.
					return MatchDeltaKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {state[0], state[1], state[2], state[3]}));

				case 2:
					return MatchGammaKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {state[0], state[1], state[2], state[3]}));

				case 1:
					return MatchBetaKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {state[0], state[1], state[2], state[3]}));

				case 0:
					// Label 0 runs the last test with no follow-on promise, which is where the
					// chain stops.
					return MatchAlphaKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);

				default:
					// Labels outside 0 to 3 are never created by this class, and they return null
					// instead of a stream.
					return alreadyComputed;
			}
		}
		#endregion
		#region ConstructorTime
		public MultiBranchForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			env=e;
			globals=g;
			// The type symbol and the environment binding use the same symbol, so constructing the
			// object registers it in e under that name.
			type = UpgradeSymbols.ColorCompleteName;
			env.defineVariable(UpgradeSymbols.ColorCompleteName, this);
		}
		#endregion
		#region ReceptionTime
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable letresult = null;
			// Every successful match yields this empty pair frame, since no step extends it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame alreadyFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			letresult = EvaluateChainWithFallback(exp, alreadyFrame, env, globals);
			return letresult;
		}
		#endregion


	}
}
