/*
 * Implements four small closures that a numeric id selects and that `apply` runs against the
 * closure's captured environment. Ids 3 and 0 take exactly one argument, bind it in a new frame
 * and assign it to a stored variable. Ids 2 and 1 take no arguments: one returns `SubAtom` and the
 * other reads the variable that id 0 writes. When the argument count does not fit, `apply` falls
 * back on the expression it was given.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
	[Serializable]
	public class ClosureAtomSample:ClosureAtom {
		
		/// <summary>
		/// Chooses the branch `apply` runs, and `getcopy` carries it into the copy.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// The environment goes to the base class, which `apply` reads as `env`; `globals` is not
		/// kept.
		/// </summary>
		public ClosureAtomSample(int cid, Environment env, Globals globals):base(env) {
			this.closureid=cid;
		}
		
		public Flowable BuildFirstBinding(Compound exp, Environment env, Globals globals) {
			Frame def = PairFrame.nil;
			// True only for a one-element list: `(x)` gives a binding, while `()` or `(x y)` give
			// the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				def = def.addBinding(new Binding(VbSyntaxSymbols.Value, ((Flowable)exp.car)));
				{
					return def;
				}
			} else {
				// The empty stream tells `apply` the arity did not match, so it takes the fallback
				// path.
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable AssignFromFirst(Environment env, Globals globals) {
			// `Value` is found in the frame `apply` adjoined, and its value is stored under a
			// different symbol.
			return env.setVariable(VbSyntaxSymbols.IsInheritClassImplQuery, env.lookupVariable(VbSyntaxSymbols.Value));
		}
		
		public Flowable ReturnNilSymbol(Environment env, Globals globals) {
			return VisualBasicKeywordAtoms.SubAtom;
		}
		
		public Flowable LookupSecond(Environment env, Globals globals) {
			return env.lookupVariable(VbSyntaxSymbols.UseCustomMapModifiers);
		}
		
		public Flowable BuildSecondBinding(Compound exp, Environment env, Globals globals) {
			Frame def = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
				def = def.addBinding(new Binding(VbSyntaxSymbols.NewValue, ((Flowable)exp.car)));
				{
					return def;
				}
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable AssignFromSecond(Environment env, Globals globals) {
			// Writes the same variable that `LookupSecond` reads, so id 0 sets what id 1 returns.
			return env.setVariable(VbSyntaxSymbols.UseCustomMapModifiers, env.lookupVariable(VbSyntaxSymbols.NewValue));
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable binding = null;
			switch (closureid)
			{
							case 3:
								binding = BuildFirstBinding(args, env, globals);
								
								if ((binding != KStream.theEmptyStream)){
									result = AssignFromFirst(env.adjoin(((Frame)(binding.getHead()))), globals);
								}
							
							break;
							case 2:
								// Zero-argument closures adjoin an empty frame, so the body still
								// runs in a fresh scope.
								if ((args == Compound.nil)){
									binding = PairFrame.nil;
									result = ReturnNilSymbol(env.adjoin(((Frame)(binding.getHead()))), globals);
								} else {
									binding = KStream.theEmptyStream;
								}
							
							break;
							case 1:
								if ((args == Compound.nil)){
									binding = PairFrame.nil;
									result = LookupSecond(env.adjoin(((Frame)(binding.getHead()))), globals);
								} else {
									binding = KStream.theEmptyStream;
								}
							
							break;
							case 0:
								binding = BuildSecondBinding(args, env, globals);
								
								if ((binding != KStream.theEmptyStream)){
									result = AssignFromSecond(env.adjoin(((Frame)(binding.getHead()))), globals);
								}
							
							break;
							
						}
			
			// On an arity mismatch, `CallXOperator` gives the empty stream, any other symbol is
			// returned as-is, and anything else throws.
			if ((binding == KStream.theEmptyStream)){
				if ((exp == VbSyntaxSymbols.CallXOperator)){
					result = KStream.theEmptyStream;
				} else if ((exp is SymbolAtom)){
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// The copy keeps the id but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new ClosureAtomSample(this.closureid, env, null);
		}
	}
}
