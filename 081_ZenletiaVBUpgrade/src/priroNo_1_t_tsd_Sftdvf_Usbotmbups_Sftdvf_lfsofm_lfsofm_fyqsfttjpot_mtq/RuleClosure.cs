/*
 * Implements four rules that each take exactly one argument, sharing one closure class in which
 * closureid selects the rule inside apply. For ids 1 to 3, a Capture method binds the single
 * argument to Value. The paired Assign method then copies that value into one flag variable
 * (InsideCallP, IsRefParamP or IsOutParamP) of the closure's environment. For id 0 the argument is
 * bound to OtherDot, and ExecuteSolutions pulls all four flag values from it. A call with the
 * wrong number of arguments falls through to apply's fallback on exp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
using System.Runtime.CompilerServices;
[System.Serializable]
	public class RuleClosure : ClosureAtom {
		/// <summary>
		/// Matches only a one-element list: for (x) it binds Value to x and returns that frame,
		/// while () or (x y) gives the empty stream, which apply treats as no match. CaptureTarget
		/// and CaptureSource work the same way.
		/// </summary>
		public Flowable CaptureOperand(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			{
					if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
						cframe = cframe.addBinding(new Binding(ExpressionSymbols.Value, (Flowable)(exp.car)));
						return cframe;
					}
					else {
						return KStream.theEmptyStream;
					}
				}
		}

		public Flowable AssignFromOperand(Environment env, Globals globals) {
			return env.setVariable(ExpressionSymbols.IsOutParamP, env.lookupVariable(ExpressionSymbols.Value));
		}

		public Flowable CaptureTarget(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			{
					if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
						cframe = cframe.addBinding(new Binding(ExpressionSymbols.Value, (Flowable)(exp.car)));
						return cframe;
					}
					else {
						return KStream.theEmptyStream;
					}
				}
		}

		public Flowable AssignAltOperand(Environment env, Globals globals) {
			return env.setVariable(ExpressionSymbols.IsRefParamP, env.lookupVariable(ExpressionSymbols.Value));
		}

		public Flowable CaptureSource(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			{
					if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
						cframe = cframe.addBinding(new Binding(ExpressionSymbols.Value, (Flowable)(exp.car)));
						return cframe;
					}
					else {
						return KStream.theEmptyStream;
					}
				}
		}

		public Flowable AssignPrimaryOperand(Environment env, Globals globals) {
			return env.setVariable(ExpressionSymbols.InsideCallP, env.lookupVariable(ExpressionSymbols.Value));
		}

		/// <summary>
		/// Uses the same one-argument check as CaptureOperand, but binds OtherDot so that
		/// ExecuteSolutions can read the argument.
		/// </summary>
		public Flowable CaptureKey(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			{
					if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
						cframe = cframe.addBinding(new Binding(ExpressionSymbols.OtherDot, (Flowable)(exp.car)));
						return cframe;
					}
					else {
						return KStream.theEmptyStream;
					}
				}
		}

		/// <summary>
		/// For each of the four flags, the_sexecuting is called with that flag's symbol on the
		/// OtherDot argument, and its result is stored under the same symbol here. The first three
		/// results are forced so that all their solutions run, while the last is returned to the
		/// caller.
		/// </summary>
		public Flowable ExecuteSolutions(Environment env, Globals globals) {
			env.setVariable(ExpressionSymbols.InsideCallP, MUtils.the_sexecuting(ExpressionSymbols.InsideCallP, env.lookupVariable(ExpressionSymbols.OtherDot))).forceAllSolutions();
			env.setVariable(ExpressionSymbols.IsRefParamP, MUtils.the_sexecuting(ExpressionSymbols.IsRefParamP, env.lookupVariable(ExpressionSymbols.OtherDot))).forceAllSolutions();
			env.setVariable(ExpressionSymbols.IsOutParamP, MUtils.the_sexecuting(ExpressionSymbols.IsOutParamP, env.lookupVariable(ExpressionSymbols.OtherDot))).forceAllSolutions();
			return env.setVariable(ExpressionSymbols.IsConstantExpressionP, MUtils.the_sexecuting(ExpressionSymbols.IsConstantExpressionP, env.lookupVariable(ExpressionSymbols.OtherDot)));
		}

		public Int32 closureid = 0;

		public RuleClosure(Int32 cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on the closure's environment, extended with the frame
		/// from the capture step. An id other than 0 to 3 leaves both match and ret null, so null
		/// is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable ret = null;
			Flowable match = null;
			switch (closureid) {
			case 3:
				match = CaptureOperand(args, env, globals);
				if (!(match==KStream.theEmptyStream)) {
					ret = AssignFromOperand(env.adjoin((Frame)(match.getHead())), globals);
				}
				break;
			case 2:
				match = CaptureTarget(args, env, globals);
				if (!(match==KStream.theEmptyStream)) {
					ret = AssignAltOperand(env.adjoin((Frame)(match.getHead())), globals);
				}
				break;
			case 1:
				match = CaptureSource(args, env, globals);
				if (!(match==KStream.theEmptyStream)) {
					ret = AssignPrimaryOperand(env.adjoin((Frame)(match.getHead())), globals);
				}
				break;
			case 0:
				match = CaptureKey(args, env, globals);
				if (!(match==KStream.theEmptyStream)) {
					ret = ExecuteSolutions(env.adjoin((Frame)(match.getHead())), globals);
				}
				break;
			}
			// On a failed match, CallXOperator yields the empty stream, any other symbol is
			// returned as is, and anything else raises OutOfTheLanguageException.
			if (match==KStream.theEmptyStream) {
				if (exp == ExpressionSymbols.CallXOperator) {
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom) {
					ret = exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);}
			}
			return ret;
		}
		/// <summary>
		/// A copy keeps closureid but binds to the given environment; globals is passed as null,
		/// and the constructor never reads it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure(closureid, env, null);
		}
	}
}
