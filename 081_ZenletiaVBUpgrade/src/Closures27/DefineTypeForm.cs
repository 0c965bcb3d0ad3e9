/*
 * Registers a type constructor under a caller-given symbol and, through its constructor, also
 * under Symbols.m125194. The first run of its body in an uninitialised environment defines two
 * methods, backed by GoalClosure2 with closure ids 0 and 1. match accepts only a two-element
 * compound headed by FormPropertyAtoms.ArrayElementsName.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Closures27 {
	[System.Serializable]
	public class DefineTypeForm : TypeConstructor {
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals){
			// The new instance's constructor has already defined Symbols.m125194 in env before
			// this second definition under functor.
			return env.defineVariable(functor, (Flowable) new DefineTypeForm(env, globals));
		}
		public override void execbody(Environment env, Globals globals){
			// Skips both definitions once the environment reports itself initialised.
			if (!env.IsInitialized())
			{
				// Closure id 0 handles the no-argument call and id 1 handles the two-argument call
				// in GoalClosure2.apply.
				env.defineMethod(Symbols.z1124479, (Flowable) new GoalClosure2(0, env, globals));
				env.defineMethod(Symbols.z1124515, (Flowable) new GoalClosure2(1, env, globals));
			}
		}
		/// <summary>
		/// Returns a one-binding frame on success or KStream.theEmptyStream on failure. For
		/// example, (ArrayElementsName v) binds Symbols.z1124703 to v, while (other v) or a
		/// three-element list fails.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame cframe = null;
			cframe = PairFrame.nil;
			bool test = exp.Length() == 2;
			if (test)
			{
				test = !exp.car.equalp((Sexp) FormPropertyAtoms.ArrayElementsName);
				if (test)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					// The second element becomes the binding value.
					cframe = cframe.addBinding(new Binding(Symbols.z1124703, (Flowable) exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public DefineTypeForm(Environment e, Globals g) : base(Symbols.z1124443)
		{
			env = e;
			globals = g;
			type = Symbols.m125194;
			e.defineVariable(Symbols.m125194, (Flowable) this);
		}
	}
}
