/*
 * Builds a type constructor that accepts only one-element compounds and binds their sole element
 * under Expression. Its method setup installs PairClosure instances in modes 0 and 1, which later
 * read that Expression binding.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	
	[System.Serializable]
	public class FirstConstructor : TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new constructor. The constructor also binds RDoubleExpression in the
		/// same env, so one call defines two names.
		/// </summary>
		public static Flowable DefineFirst(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new FirstConstructor(env, globals));
		}


		/// <summary>
		/// Methods are installed only while the environment is not yet initialized. Mode 0 becomes
		/// ExpressionType and mode 1 becomes ResTo.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!(env.IsInitialized()))
			  {
				env.defineMethod(KablokSymbols.ExpressionType, new PairClosure(0,env, globals));
				env.defineMethod(KablokSymbols.ResTo, new PairClosure(1,env, globals));
			}
		}


		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Matches only a list of exactly one element. (x) binds Expression to x, while () and
			// (x y) return the empty stream as the no-match result.
			if (!((System.Object.ReferenceEquals(exp, Compound.nil) || !(System.Object.ReferenceEquals(exp.cdr, Compound.nil)))))
			  {
				cframe = cframe.addBinding(new Binding(KablokSymbols.Expression,(Flowable)exp.car));
				return cframe;
			}
			else
			  {
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Gives MathCos to the base, records env, globals and type, and then registers itself
		/// under RDoubleExpression in e.
		/// </summary>
		public FirstConstructor(Environment e, Globals g): base (KablokSymbols.MathCos)
		    { 
			env = e;
			globals = g;
			type = KablokSymbols.RDoubleExpression;
			e.defineVariable(KablokSymbols.RDoubleExpression,this);
		}
	}
}
