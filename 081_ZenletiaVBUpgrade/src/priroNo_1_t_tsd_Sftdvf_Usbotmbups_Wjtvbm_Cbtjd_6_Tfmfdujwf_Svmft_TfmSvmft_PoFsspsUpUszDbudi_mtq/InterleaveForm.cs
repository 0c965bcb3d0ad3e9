/*
 * Matches one expression shape: a Call with a single argument that is a Dot whose first element is
 * a FunCall of Id(ErrObjectName) and whose one remaining element is Id(ClearName). Each matcher
 * either narrows the expression and passes it to the next, or returns the empty stream, so any
 * mismatch ends that branch with no results. Two branches run through separate method chains
 * (Start/Alt/Final and Begin/Middle/End), and their result streams are interleaved. Steps that
 * continue after a sub-match hand a label and a state array to a GenericInternalFunction or
 * GenericPromise, which come back through call to resume the right method.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq {
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	[Serializable()]
	public class InterleaveForm : Property {
		/// <summary>
		/// The first branch's stream is built now; the second branch is wrapped in a promise with
		/// label 2, and call turns it into EvaluateInterleavedStep.
		/// </summary>
		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframe1 = cframe;
			Flowable resultstream = null;
			resultstream = this.MatchStartForm(exp, cframe, env, globals);
			Flowable res_exp = resultstream;
			InterleaveForm _currenttype_ = this;
			int lbl = 2;
			// The order exp, frame, env, globals must match the casts in case 2 of call.
			object[] data = new object[] {exp, cframe1, env, globals};
			return res_exp.interleave(new GenericPromise(_currenttype_, lbl, data));
		}
		/// <summary>
		/// Runs the second branch, starting at MatchBeginForm.
		/// </summary>
		public Flowable EvaluateInterleavedStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchBeginForm(exp, cframe, env, globals);
		}
		public Flowable MatchBeginForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null result means the expression is not a Call; otherwise its cdr is the argument
			// list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Call)) != null) {
				return MatchBeginArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchBeginArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one argument is accepted: an empty list or two or more arguments yield no
			// results.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchBeginBody(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchBeginBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The single argument must be a Dot form; its cdr holds the elements that are checked
			// next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Dot)) != null) {
				return FlatMapBeginBody(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first Dot element with MatchMiddleForm, then applies label 1 (MatchEndForm)
		/// to the remaining elements for each frame that match produces.
		/// </summary>
		public Flowable FlatMapBeginBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable resultstream = this.MatchMiddleForm(exp.car, cframe, env, globals);
				InterleaveForm _currenttype_ = this;
				int lbl = 1;
				// The frame is left out of the state because flatmap supplies it as the argument
				// to call.
				object[] data = new object[] {exp.cdr, env, globals};
				return resultstream.flatmap(new GenericInternalFunction(_currenttype_, lbl, data));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEndForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The elements after the first must number exactly one, so a Dot with three elements
			// fails here.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchEndArgs(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEndArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null) {
				return ReturnFrameIfEnd(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Yields the unchanged frame as the single result only when Id holds exactly one item that
		/// equalp ClearName.
		/// </summary>
		public Flowable ReturnFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.ClearName)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMiddleForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The first Dot element must be a FunCall with one argument, which is checked below.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FunCall)) != null) {
				return MatchMiddleArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMiddleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchMiddleBody(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchMiddleBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null) {
				return ReturnFrameIfMiddle(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for an Id whose single item equalp ErrObjectName; the frame passes through
		/// with no new bindings.
		/// </summary>
		public Flowable ReturnFrameIfMiddle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.ErrObjectName)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Start of the first branch; it checks the same Call and single-argument Dot layers as the
		/// Begin chain.
		/// </summary>
		public Flowable MatchStartForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Call)) != null) {
				return MatchStartArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStartArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchStartBody(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStartBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Dot)) != null) {
				return FlatMapStartBody(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For example, with Dot elements [FunCall(Id(ErrObjectName)), Id(ClearName)], MatchAltForm
		/// yields the frame, and label 0 then checks [Id(ClearName)] through MatchFinalArgs.
		/// </summary>
		public Flowable FlatMapStartBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable resultstream = this.MatchAltForm(exp.car, cframe, env, globals);
				InterleaveForm _currenttype_ = this;
				int lbl = 0;
				// Layout rest, env, globals is read by case 0 of call.
				object[] data = new object[] {exp.cdr, env, globals};
				return resultstream.flatmap(new GenericInternalFunction(_currenttype_, lbl, data));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining Dot element.
		/// </summary>
		public Flowable MatchFinalArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchFinalForm(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFinalForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null) {
				return ReturnFrameIfFinal(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Final test of the first branch: the Id must carry ClearName alone.
		/// </summary>
		public Flowable ReturnFrameIfFinal(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.ClearName)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// FunCall test on the first Dot element for the first branch.
		/// </summary>
		public Flowable MatchAltForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FunCall)) != null) {
				return MatchAltArgs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAltArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchAltBody(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAltBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null) {
				return ReturnFrameIfAlt(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An Id with extra items, or one whose item is not ErrObjectName, gives the empty stream.
		/// </summary>
		public Flowable ReturnFrameIfAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.ErrObjectName)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Dispatches continuations by label: 2 starts the second branch, 1 and 0 finish the Dot
		/// check; any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable returnvalue = null;
			switch (label) {
				case 2:
				returnvalue = EvaluateInterleavedStep(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
				break;
				case 1:
				// arg is the frame produced by the earlier sub-match, so later checks receive that
				// frame.
				returnvalue = MatchEndForm(((Compound) state[0]), ((Frame) ((Object) arg)), ((Environment) state[1]), ((Globals) state[2]));
				break;
				case 0:
				returnvalue = MatchFinalArgs(((Compound) state[0]), ((Frame) ((Object) arg)), ((Environment) state[1]), ((Globals) state[2]));
				break;
			}
			return returnvalue;
		}
		/// <summary>
		/// Defining the variable makes this instance reachable under RErrClear in the given
		/// environment.
		/// </summary>
		public InterleaveForm(Environment e, Globals g) {
			this.env = e;
			this.globals = g;
			this.type = RuleSymbols.RErrClear;
			this.env.defineVariable(RuleSymbols.RErrClear, this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			Flowable returnvalue = null;
			// Matching starts from PairFrame.nil, so a successful match yields that frame
			// unchanged.
			Frame nullcontext = PairFrame.nil;
			returnvalue = this.EvaluateInterleaved(exp, nullcontext, env, globals);
			return returnvalue;
		}
	}
}
