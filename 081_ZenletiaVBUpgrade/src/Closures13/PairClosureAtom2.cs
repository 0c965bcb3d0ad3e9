/*
 * Implements a four-case closure selected by closureid, where each case needs a single argument.
 * That argument is bound to ClosureSymbols.z1238677 and the frame is adjoined to the captured
 * environment. The value of ClosureSymbols.m238708 there is then applied to a lazily built, cached
 * one-element Compound. Its cache slots, m239388 to m239408, are separate from those of
 * ListClosureAtom. When the arguments do not fit, apply falls back on its exp: the empty stream
 * for z1238699, the symbol itself for another SymbolAtom, otherwise an OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;
namespace Zenletia.VBUpgrade.Closures13 {
	[Serializable()]
	public class PairClosureAtom2 : ClosureAtom { 
		/// <summary>the closureid of the closure</summary>
		public int closureid = 0;
		/// Constructor
		/// <param name = "cid">The closure id</param>
		/// <param name = "env">The environment</param>
		/// <param name = "globals">The globals</param>
		public PairClosureAtom2(int cid, Environment env, Globals globals) : base(env) {
			// The constructor stores only the id; env is passed to the base class and globals is
			// dropped.
			closureid = cid;
		}		
		/// <summary>
		/// A list whose cdr is nil, such as (x), yields a frame with the single binding z1238677 to
		/// x. The empty list or (x y) yields KStream.theEmptyStream, which signals a mismatch to
		/// apply.
		/// </summary>
		public Flowable BindArgumentsCase3(Compound exp, Environment env, Globals globals) {
			Frame argsFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				argsFrame = argsFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return argsFrame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCase3(Environment env, Globals globals) {
			// Looked up in the adjoined environment, so m238708 is resolved where the argument
			// binding is visible.
			Flowable opExp = env.lookupVariable(ClosureSymbols.m238708);
			Compound expression;
			// The expression is created on the first call from ClosureCache.z1239407 and saved in
			// m239408. Every later call of case 3 reuses that same instance.
			if (ClosureCache.m239408 != null) expression = ClosureCache.m239408;
         else { expression = new Compound((Sexp) ClosureCache.z1239407, (Compound) Compound.nil); ClosureCache.m239408 = expression; }

			return opExp.apply(expression, null, globals);
		}
		public Flowable BindArgumentsCase2(Compound exp, Environment env, Globals globals) {
			Frame argsFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				argsFrame = argsFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return argsFrame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCase2(Environment env, Globals globals) {
			Flowable opExp = env.lookupVariable(ClosureSymbols.m238708);
			Compound expression;
			if (ClosureCache.m239400 != null) expression = ClosureCache.m239400;
         else { expression = new Compound((Sexp) ClosureCache.z1239399, (Compound) Compound.nil); ClosureCache.m239400 = expression; }

			return opExp.apply(expression, null, globals);
		}
		public Flowable BindArgumentsCase1(Compound exp, Environment env, Globals globals) {
			Frame argsFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				argsFrame = argsFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return argsFrame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCase1(Environment env, Globals globals) {
			Flowable opExp = env.lookupVariable(ClosureSymbols.m238708);
			Compound expression;
			if (ClosureCache.m239394 != null) expression = ClosureCache.m239394;
         else { expression = new Compound((Sexp) ClosureCache.z1239393, (Compound) Compound.nil); ClosureCache.m239394 = expression; }

			return opExp.apply(expression, null, globals);
		}
		public Flowable BindArgumentsCase0(Compound exp, Environment env, Globals globals) {
			Frame argsFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				argsFrame = argsFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Flowable) exp.car));
				return argsFrame;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCase0(Environment env, Globals globals) {
			Flowable opExp = env.lookupVariable(ClosureSymbols.m238708);
			Compound expression;
			// Case 0 uses source z1239387 and slot m239388; each case in this class has its own
			// pair.
			if (ClosureCache.m239388 != null) expression = ClosureCache.m239388;
         else { expression = new Compound((Sexp) ClosureCache.z1239387, (Compound) Compound.nil); ClosureCache.m239388 = expression; }
			return opExp.apply(expression, null, globals);
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)  {
			Flowable resultExpression = null;
			Flowable argsFrame = null;
// Any closureid other than 0 to 3 leaves argsFrame null, so neither evaluation nor fallback runs
// and null is returned.
switch (closureid) {
			case (3):
			{				argsFrame = BindArgumentsCase3(args, env, globals);
				if (argsFrame != KStream.theEmptyStream) {
					// The frame's head is cast to Frame and adjoined to env, so the case body runs
					// in the captured environment extended by the argument binding.
					resultExpression = EvaluateCase3(env.adjoin((Frame) argsFrame.getHead()), globals);
				}				break;			} 
			case (2):
			{				argsFrame = BindArgumentsCase2(args, env, globals);
				if (argsFrame != KStream.theEmptyStream) {
					resultExpression = EvaluateCase2(env.adjoin((Frame) argsFrame.getHead()), globals);
				}				break;			} 
			case (1):
			{				argsFrame = BindArgumentsCase1(args, env, globals);
				if (argsFrame != KStream.theEmptyStream) {
					resultExpression = EvaluateCase1(env.adjoin((Frame) argsFrame.getHead()), globals);
				}				break;			} 
			case (0):
			{				argsFrame = BindArgumentsCase0(args, env, globals);
				if (argsFrame != KStream.theEmptyStream) {
					resultExpression = EvaluateCase0(env.adjoin((Frame) argsFrame.getHead()), globals);
				}				break;			} 
			}
			// Only a failed binding reaches here. For example, args nil with exp equal to z1238699
			// returns KStream.theEmptyStream instead of a closure result.
			if (argsFrame == KStream.theEmptyStream) {
				if (exp == ClosureSymbols.z1238699) {
					resultExpression = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					resultExpression = exp;
				} else {
					// An exp that is neither z1238699 nor a SymbolAtom cannot be returned as a
					// fallback, so it is reported through this exception.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return resultExpression;
		}
		///<summary>Get a copy of the closure in a specific environment</summary>
		public override ClosureAtom getcopy(Environment env) {
			// The copy runs the same case over the new environment; globals is passed as null
			// because the constructor does not keep it.
			return new PairClosureAtom2(closureid, env, null); 
		}
	}
}
