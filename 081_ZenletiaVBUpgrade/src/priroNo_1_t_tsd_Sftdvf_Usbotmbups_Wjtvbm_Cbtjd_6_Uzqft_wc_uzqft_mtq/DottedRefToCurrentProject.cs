/*
 * Recognizes a dotted expression whose operator is the dot keyword, either plain or the typed-dot
 * form, and whose two operands are both of the type this object registers. Matching yields lazy
 * streams of frames. smatch starts from an empty frame, MatchCompound tests the operator, and each
 * frame that survives is resumed through call with label 1 to check the operands. An empty stream
 * means no match. No bindings are added, so a success yields the starting frame unchanged.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq {
	[Serializable]
	public class DottedRefToCurrentProject : Property {
		 /// <summary>
		 /// Resumes a step that was deferred through GenericInternalFunction or GenericPromise. The
		 /// label picks the step, and state holds the arguments in the order they were captured.
		 /// Label 1 gets the operand list, environment and globals, with the frame as arg. Label 0
		 /// gets the operator, frame, environment and globals.
		 /// </summary>
		 sealed public override Flowable call(int label,
		 object[] state, Sexp arg) {
			Flowable @out = null;
			switch (label) {
				case 1:
				@out = MatchOperands(((Compound)(state [0])),
				(Frame)(arg), (Environment)(state [1]),
				(Globals)(state [2]));
				break;
				case 0:
				@out = MatchAmpTypeDot((Sexp)(state [0]),
				(Frame)(state [1]), (Environment)(state [2]),
				(Globals)(state [3]));
				break;
			}
			return @out;
		}
		/// <summary>
		/// Registers the instance in the environment under its own type symbol, so type checks on
		/// that symbol can find it, including the operand checks in MatchOperands.
		/// </summary>
		public DottedRefToCurrentProject(Environment e,
		Globals g) {
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.Vb6RefToCurrentProject;
			this.env.defineVariable(SymbolCatalog.Vb6RefToCurrentProject, this);
		}
		 sealed public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			Flowable @out = null;
			Frame cframe = PairFrame.nil;
			@out = MatchExpression(exp, cframe, env, globals);
			return @out;
		}
		 public Flowable MatchExpression(Sexp exp, Frame cframe,
		Environment env, Globals globals) {
			// A null result from wfeCheckExpression ends the match with no frames; otherwise the
			// checked result is treated as a compound.
			if (((exp = WfeHelper.wfeCheckExpression(exp)) != null)) {
				return MatchCompound((Compound)(exp), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		 public Flowable MatchCompound(Compound exp,
		Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable rest = MatchOperator(exp.car, cframe, env,
				globals);
				// Each frame from the operator match is passed to MatchOperands together with the
				// operand list exp.cdr.
				return rest.flatmap(new GenericInternalFunction(this, 1,
				exp.cdr, env, globals));
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		 public Flowable MatchOperands(Compound exp,
		Frame cframe, Environment env, Globals globals) {
			// An operand list (a b) passes the length check, and then a and b are each tested
			// against the registered type; one operand or three operands yield nothing.
			if ((exp.Length() == 2)) {
				if (!AMHelper.isType(SymbolCatalog.Vb6RefToCurrentProject, exp.car,
				env, globals))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!AMHelper.isType(SymbolCatalog.Vb6RefToCurrentProject, exp.car,
				env, globals))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return (cframe);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		 public Flowable MatchOperator(Sexp exp, Frame cframe,
		Environment env, Globals globals) {
			Frame _cframe_ = cframe;
			Flowable flow = null;
			flow = MatchAmpDot(exp, cframe, env, globals);
			// The plain-dot alternative is computed now. The typed-dot alternative is wrapped in a
			// promise with the same starting frame, and interleave merges the two so that either
			// can yield frames.
			return flow.interleave(new GenericPromise(this, 0,
			exp, _cframe_, env, globals));
		}
		 public Flowable MatchAmpTypeDot(Sexp exp,
		Frame cframe, Environment env, Globals globals) {
			// Accepts the symbol itself or a typed expression that wraps it.
			if (!(exp.equalp(SymbolCatalog.AmpTypeDot)
			||
			(exp.typedExpressionp()
			&& exp.getExpression().equalp(
			SymbolCatalog.AmpTypeDot)
			)))
			{
				return KStream.theEmptyStream;
			}
			return (cframe);
		}
		 public Flowable MatchAmpDot(Sexp exp, Frame cframe,
		Environment env, Globals globals) {
			// Same test as MatchAmpTypeDot, but for the plain dot symbol.
			if (!(exp.equalp(
			SymbolCatalog.AmpDot)
			||
			(exp.typedExpressionp()
			&& exp.getExpression().equalp(
			SymbolCatalog.AmpDot)
			)))
			{
				return KStream.theEmptyStream;
			}
			return (cframe);
		}
	}
}
