/*
 * Matches a member-declaration form and returns a stream of frames, which is empty when the match
 * fails. The list's first element must be one of five marker symbols, either directly or wrapped
 * in a typed expression. Every remaining element is then walked with the current frame. Matching
 * starts in smatch and runs through EvaluateExpression and EvaluateCompound. Deferred steps are
 * stored as objects that carry a numeric label and a state array, and call dispatches each label
 * back to its method, so labels and array layouts must match where they are created.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq{
[System.SerializableAttribute()]
public class AmbSpecialForm : Property {
	public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// wfeCheckExpression may replace exp; a null result ends the match with no frames,
		// otherwise the result is cast to Compound.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
			return EvaluateCompound((Compound) exp, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
		// An empty list yields no frames. Otherwise each frame from matching the head goes,
		// through label 5 in call, to EvaluateFromStart on the tail.
		if (exp != Compound.nil) {
			Flowable flowable = InterleaveWithRest(exp.car, cframe, env, globals);
			return flowable.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr,
			env, globals }));
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable EvaluateFromStart(Compound exp, Frame cframe, Environment env, Globals globals) {
		// The tail is passed twice: once as the cursor that advances and once as iseg, which is
		// only carried along in the label 4 state.
		return TryAlternatives(exp, exp, cframe, env, globals);
	}
	public Flowable TryAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable flowable = null;
		Frame nframe = cframe;
		// While each step yields exactly one frame, the loop walks the elements in place. When a
		// step yields several frames, flatmap with label 4 defers the rest of the walk, which
		// restarts once per frame from the advanced cursor. Example: for tail (a b) with single
		// frames, the loop runs twice and ends in FrameAtEnd with nil.
		while (exp != Compound.nil) {
			if ((flowable = PassFrame(exp.car, nframe, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				if (flowable.isSingletonStream()) {
					nframe = (Frame) flowable.getHead();
				} else {
					return flowable.flatmap(new GenericInternalFunction(this, 4,
					new object[] { exp, iseg, env, globals }));
				}
			} else {
				// An element that yields no frames stops the walk; exp is non-nil here, so
				// FrameAtEnd returns the empty stream.
				return FrameAtEnd(exp, cframe, env, globals);
			}
		}
		// Reached only when exp is nil, so the frame passed in as cframe is returned.
		return FrameAtEnd(exp, cframe, env, globals);
	}
	public Flowable PassFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// Accepts every element and returns the incoming frame unchanged, adding no bindings.
		return cframe;
	}
	public Flowable FrameAtEnd(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Succeeds only when the whole list was consumed.
		if (exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable InterleaveWithRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame rframe = cframe;
		Flowable expstream = null;
		// Starts a chain of five keyword tests: this one runs now, and the other four are deferred
		// as promises labelled 3, 2, 1 and 0, each interleaving its test with the next. The head
		// is tested against the VariableList, Variable, Method, Structure and Property markers in
		// that order. Each test that succeeds adds the unchanged frame.
		expstream = MatchFifthKeyword(exp, cframe, env, globals);
		return expstream.interleave(new GenericPromise(this, 3, new object[] { exp, rframe,
		env, globals }));
	}
	public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// A match is the marker itself or a typed expression whose inner expression equals it;
		// anything else yields the empty stream.
		if (!(exp.equalp(SymbolRegistry.PropertyMarker) || (exp.typedExpressionp() &&
		exp.getExpression().equalp(SymbolRegistry.PropertyMarker)))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}
	public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(SymbolRegistry.StructureMarker) || (exp.typedExpressionp() &&
		exp.getExpression().equalp(SymbolRegistry.StructureMarker)))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}
	public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(SymbolRegistry.MethodMarker) || (exp.typedExpressionp() &&
		exp.getExpression().equalp(SymbolRegistry.MethodMarker)))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}
	public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(SymbolRegistry.VariableMarker) || (exp.typedExpressionp() &&
		exp.getExpression().equalp(SymbolRegistry.VariableMarker)))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}
	public Flowable MatchFifthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(SymbolRegistry.VariableListMarker) || (exp.typedExpressionp() && exp.getExpression().
		equalp(SymbolRegistry.VariableListMarker)))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}
	/// <summary>
	/// Labels 5 and 4 resume the member walk with the frame from arg. Labels 3 to 1 each run one
	/// keyword test and chain the next lower label, and label 0 ends the chain. An unknown label
	/// returns null.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg) {
		Flowable result = null;
		switch (label) {
			case 5:
				result = EvaluateFromStart((Compound) state[0], (Frame) arg, (Environment)
				state[1], (Globals) state[2]);
				break;
			case 4:
				result = TryAlternatives((Compound) state[0], (Compound) state[1], (Frame)
				arg, (Environment) state[2], (Globals) state[3]);
				break;
			case 3:
				Flowable expstream = MatchFourthKeyword((Sexp) state[0], (Frame) state[1],
				(Environment) state[2], (Globals) state[3]);
				return expstream.interleave(new GenericPromise(this, 2, new object[] { (Sexp)
				state[0], (Frame) state[1], (Environment) state[2], (Globals) state[
				3] }));
			case 2:
				Flowable expstream1 = MatchThirdKeyword((Sexp) state[0], (Frame) state[1],
				(Environment) state[2], (Globals) state[3]);
				return expstream1.interleave(new GenericPromise(this, 1, new object[] { (Sexp)
				state[0], (Frame) state[1], (Environment) state[2], (Globals) state[
				3] }));
			case 1:
				Flowable expstream2 = MatchSecondKeyword((Sexp) state[0], (Frame) state[1],
				(Environment) state[2], (Globals) state[3]);
				return expstream2.interleave(new GenericPromise(this, 0, new object[] { (Sexp)
				state[0], (Frame) state[1], (Environment) state[2], (Globals) state[
				3] }));
			case 0:
				result = MatchFirstKeyword((Sexp) state[0], (Frame) state[1], (Environment)
				state[2], (Globals) state[3]);
				break;
		}
		return result;
	}
	public AmbSpecialForm(Environment e, Globals g) {
		// env must be set before defineVariable below, which binds the
		// DotnetClassMemberDeclaration symbol to this instance.
		this.env = e;
		this.globals = g;
		this.type = SymbolRegistry.DotnetClassMemberDeclaration;
		this.env.defineVariable(SymbolRegistry.DotnetClassMemberDeclaration, this);
	}
	public override Flowable smatch(Sexp exp, Environment env, Globals globals)
	{
		Flowable result = null;
		// Matching always starts from the empty pair frame, so no bindings exist beforehand.
		Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		result = EvaluateExpression(exp, iframe, env, globals);
		return result;
	}
}
}
