/*
 * Matches one expression against a fixed set of twenty constants from VbNameMappings, yielding the
 * current frame once for each constant it equals. smatch starts from PairFrame.nil and hands off
 * to RunSteps, which tests CharDollar at once and defers the other tests through a GenericPromise
 * labelled 18. Each time a promise is resumed, call runs the step for its label and chains a new
 * promise for the next lower label, down to label 0, which ends the chain. The expression, frame,
 * environment and globals travel unchanged through each promise as an object array read back by
 * position.
 */
using System; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using Zenletia.Kablok.Runtime.evaluator.streams; 
using Zenletia.Kablok.Runtime.parser.sexpressions; 
using Zenletia.Kablok.Runtime.evaluator; 
using Zenletia.Kablok.Runtime.evaluator.environments; 
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{ 
	/// <summary>
	/// Every step is a plain equality test on exp, so the result holds the unchanged input frame
	/// and binds nothing new; adding an alternative means adding a step method and a case in call,
	/// with the labels renumbered so the countdown still reaches 0.
	/// </summary>
	[Serializable]
	public class ChainedSymbolMatcher : Property
	{

		/// <summary>
		/// Returns MatchInitial's result interleaved with a promise standing for the remaining
		/// tests, which are not run here. The label 18 must equal the highest case in call, or
		/// steps would be skipped or the promise would hit the null default.
		/// </summary>
		public Flowable RunSteps(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (MatchInitial(exp, cframe, env, globals)).interleave(
						new GenericPromise(this, 18, new Object[]{exp, cframe, env, globals}));
		}


		/// <summary>
		/// Each MatchStep follows one rule: a mismatch returns KStream.theEmptyStream, so that
		/// alternative adds nothing, and a match returns cframe itself as the result, which
		/// compiles because Frame is a Flowable.
		/// </summary>
		public Flowable MatchStep0(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharNine))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep1(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharEight))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep2(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharSeven))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep3(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharSix))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep4(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharFive))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep5(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharFour))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep6(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharThree))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep7(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharTwo))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep8(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharOne))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep9(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharZero))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep10(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharOpenParen))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep11(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharCloseParen))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep12(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharColon))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep13(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharDash))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep14(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharPlus))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep15(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharComma))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep16(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharPeriod))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep17(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharHash))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchStep18(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharPercent))
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tested first and outside the promise chain, so its result is part of the stream RunSteps
		/// returns directly, ahead of the deferred steps.
		/// </summary>
		public Flowable MatchInitial(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (!exp.equalp(VbNameMappings.CharDollar))
				return KStream.theEmptyStream;
			return cframe;
		}


		/// <summary>
		/// Dispatches on the label carried by a GenericPromise. Labels count down: case N runs
		/// MatchStepN and interleaves it with a promise for N-1, so starting at 18 visits steps 18
		/// through 0 once each. Example: if exp equals only CharComma, steps 18, 17 and 16 give
		/// empty streams, step 15 returns the frame, and steps 14 through 0 give empty streams.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{ 
			switch(label) {
				// Entered from the promise RunSteps builds, so the CharPercent test is the first
				// one run after CharDollar.
				case 18:
					return (MatchStep18((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 17, new Object[]{state[0], state[1], state[2], state[3]}));
				case 17:
					return (MatchStep17((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 16, new Object[]{state[0], state[1], state[2], state[3]}));
				case 16:
					return (MatchStep16((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 15, new Object[]{state[0], state[1], state[2], state[3]}));
				case 15:
					return (MatchStep15((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 14, new Object[]{state[0], state[1], state[2], state[3]}));
				case 14:
					return (MatchStep14((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 13, new Object[]{state[0], state[1], state[2], state[3]}));
				case 13:
					return (MatchStep13((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 12, new Object[]{state[0], state[1], state[2], state[3]}));
				case 12:
					return (MatchStep12((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 11, new Object[]{state[0], state[1], state[2], state[3]}));
				case 11:
					return (MatchStep11((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 10, new Object[]{state[0], state[1], state[2], state[3]}));
				case 10:
					return (MatchStep10((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 9, new Object[]{state[0], state[1], state[2], state[3]}));
				case 9:
					return (MatchStep9((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 8, new Object[]{state[0], state[1], state[2], state[3]}));
				case 8:
					return (MatchStep8((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 7, new Object[]{state[0], state[1], state[2], state[3]}));
				case 7:
					return (MatchStep7((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 6, new Object[]{state[0], state[1], state[2], state[3]}));
				case 6:
					return (MatchStep6((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 5, new Object[]{state[0], state[1], state[2], state[3]}));
				case 5:
					return (MatchStep5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 4, new Object[]{state[0], state[1], state[2], state[3]}));
				case 4:
					return (MatchStep4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 3, new Object[]{state[0], state[1], state[2], state[3]}));
				case 3:
					return (MatchStep3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 2, new Object[]{state[0], state[1], state[2], state[3]}));
				case 2:
					return (MatchStep2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 1, new Object[]{state[0], state[1], state[2], state[3]}));
				case 1:
					return (MatchStep1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]))
						.interleave(
							new GenericPromise(this, 0, new Object[]{state[0], state[1], state[2], state[3]}));
				// Last link of the chain: the step's result is returned without a further promise,
				// so the countdown stops here.
				case 0:
					return MatchStep0((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			}
			// A label outside 0 to 18 matches no case and returns null instead of a stream.
			return null;
		}

		/// <summary>
		/// Creating an instance registers it in the given environment under
		/// SymbolCatalog.CiFormatNumeric, which is also its type. Building a second one with the
		/// same environment adds the newer instance to that name, tried first.
		/// </summary>
		public ChainedSymbolMatcher(Environment e, Globals g)
		{ 
			// These are set once here; smatch's own env and globals parameters shadow them, so
			// matching works with the caller's values, not these.
			env = e; globals = g;
			type = SymbolCatalog.CiFormatNumeric;
			env.defineVariable(SymbolCatalog.CiFormatNumeric, this);
		}

		/// <summary>
		/// Each call starts from a fresh empty frame, so nothing from an earlier match carries
		/// over; the stream comes straight from RunSteps.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			// No step extends the frame, so any frame in the result is this same PairFrame.nil.
			Frame frame = PairFrame.nil;
			
			result = (RunSteps(exp, frame, env, globals));

			return result;		
		}
 	}
}
