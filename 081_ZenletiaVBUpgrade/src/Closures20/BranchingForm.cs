/*
 * Binds itself in the environment under one symbol and, when asked to match an expression, tests
 * that expression against four fixed names, yielding the given frame once for each name it equals
 * and an empty stream otherwise. smatch starts from the empty pair frame and hands off to
 * EvaluateWithFallback, which tests the fourth name at once and defers the rest through a promise
 * labelled 2. call then steps the label down from 2 to 1 to 0, each step testing one name and
 * deferring the next, so the names are tried fourth, third, second, first.
 */
namespace Zenletia.VBUpgrade.Closures20
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;

	/// <summary>
	/// The env, globals and type values used here are fields inherited from the base property, and
	/// the constructor fills them.
	/// </summary>
	[System.Serializable]
	public class BranchingForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{

		/// <summary>
		/// The first test runs now, and the other three are packed into a promise whose state array
		/// holds the arguments in the order call casts them back: expression, frame, environment,
		/// globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame current_frame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable letresult = null;

		letresult = MatchQuaternaryKeyword(exp, cframe, env, globals);
		// Label 2 must equal the first case in call. If they drift apart, the chain skips steps or
		// falls into the default branch.
		return letresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {exp, current_frame, env, globals}));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Comparison uses equalp on the expression. A miss returns the shared empty stream,
			// which adds nothing when combined with the other steps.
			if(!exp.equalp(VbNameTable.StdolePictureName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			// The incoming frame is itself the result stream and gets no new bindings, so a match
			// only signals success.
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(VbNameTable.StdoleIPictureDispName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTertiaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(VbNameTable.StdolePictureIconName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuaternaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp(VbNameTable.StdolePictureTypeName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}


		#region LambdaDelayedCallTime
		/// <summary>
		/// Resumes a deferred step, with state being the four-element array built by the previous
		/// step. For example, if the expression equals the third name, the first test gives empty,
		/// label 2 gives the frame, and labels 1 and 0 give empty, so one frame results.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable alreadyComputed = null;

			switch(label)
			{
				case 2:
					return MatchTertiaryKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {state[0], state[1], state[2], state[3]}));

				case 1:
					return MatchSecondaryKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {state[0], state[1], state[2], state[3]}));

				case 0:
					// Label 0 is the final test and schedules nothing more, which ends the chain.
					return MatchPrimaryKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);

				// This class never creates a label outside 0 to 2, and any such label returns null
				// rather than a stream.
				default:
					return alreadyComputed;
			}
		}
		#endregion
		#region ConstructorTime
		public BranchingForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			env=e;
			globals=g;
			// The type is the same symbol under which the constructor then binds this object in e,
			// so building an instance defines that variable as a side effect.
			type = UpgradeSymbols.ImageCompleteName;
			env.defineVariable(UpgradeSymbols.ImageCompleteName, this);
		}
		#endregion
		#region ReceptionTime
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable letresult = null;
			// Matching always starts from the empty pair frame, so every success yields that same
			// empty frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame alreadyFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			letresult = EvaluateWithFallback(exp, alreadyFrame, env, globals);
			return letresult;
		}
		#endregion


	}
}
