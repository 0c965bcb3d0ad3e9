/*
 * Implements a closure that runs one of four cases, chosen by closureid from 0 to 3, and each case
 * takes exactly one argument. apply binds that argument to ClosureSymbols.z1238677 in a new frame
 * and adjoins the frame to the captured environment. It then looks up ClosureSymbols.m238708 there
 * and applies it to a one-element Compound, which each case builds once and keeps in its own
 * ClosureCache slot. If the argument list does not have exactly one element, the exp passed to
 * apply decides the result instead. getcopy gives the same case over another environment.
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
	public class ListClosureAtom : ClosureAtom { 
		/// <summary>the closureid of the closure</summary>
		public int closureid = 0;
		/// Constructor
		/// <param name = "cid">The closure id</param>
		/// <param name = "env">The environment</param>
		/// <param name = "globals">The globals</param>
		public ListClosureAtom(int cid, Environment env, Globals globals) : base(env) {
			// Only the id is stored here; the environment goes to the base class and globals is
			// not kept, which is why getcopy can pass null for it.
			closureid = cid;
		}		
		/// <summary>
		/// Accepts only a one-element list: for args (a) it returns a frame binding z1238677 to a,
		/// while nil, (a b) or any longer list yields KStream.theEmptyStream, which apply treats as
		/// a failed match.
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
			Flowable opExp = env.lookupVariable(ClosureSymbols.m238708);
			Compound expression;
			// The first call builds the expression from ClosureCache.z1239381 and stores it in
			// m239382; later calls reuse it, so every call of case 3 passes the same Compound
			// instance.
			if (ClosureCache.m239382 != null) expression = ClosureCache.m239382;
         else { expression = new Compound((Sexp) ClosureCache.z1239381, (Compound) Compound.nil); ClosureCache.m239382 = expression; }

			return opExp.apply(expression, null, globals);
		}
		/// <summary>
		/// The body is identical to the other BindArguments cases; the cases differ only in the
		/// cached expression their Evaluate method uses.
		/// </summary>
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
			// Case 2 keeps its own pair, z1239373 as source and m239374 as slot, apart from the
			// slots of the other cases.
			if (ClosureCache.m239374 != null) expression = ClosureCache.m239374;
         else { expression = new Compound((Sexp) ClosureCache.z1239373, (Compound) Compound.nil); ClosureCache.m239374 = expression; }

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
			if (ClosureCache.m239368 != null) expression = ClosureCache.m239368;
         else { expression = new Compound((Sexp) ClosureCache.z1239367, (Compound) Compound.nil); ClosureCache.m239368 = expression; }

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
			if (ClosureCache.m239362 != null) expression = ClosureCache.m239362;
         else { expression = new Compound((Sexp) ClosureCache.z1239361, (Compound) Compound.nil); ClosureCache.m239362 = expression; }
			return opExp.apply(expression, null, globals);
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)  {
			Flowable resultExpression = null;
			Flowable argsFrame = null;
// An id outside 0 to 3 matches no case: argsFrame stays null, the fallback below is skipped, and
// apply returns null.
switch (closureid) {
			case (3):
			{				argsFrame = BindArgumentsCase3(args, env, globals);
				if (argsFrame != KStream.theEmptyStream) {
					// The head of argsFrame is cast to Frame and adjoined to the captured env,
					// giving the environment case 3 runs in; the env field itself is not
					// reassigned.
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
			// Reached only when binding failed. Called with two arguments and an exp that is a
			// SymbolAtom other than z1238699, apply returns that symbol unchanged.
			if (argsFrame == KStream.theEmptyStream) {
				if (exp == ClosureSymbols.z1238699) {
					resultExpression = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					resultExpression = exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return resultExpression;
		}
		///<summary>Get a copy of the closure in a specific environment</summary>
		public override ClosureAtom getcopy(Environment env) {
			// The copy keeps closureid so it runs the same case, but over the given environment;
			// the null globals is not used by the constructor.
			return new ListClosureAtom(closureid, env, null); 
		}
	}
}
