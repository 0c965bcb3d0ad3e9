/*
 * Builds a type constructor that binds any matched compound as a segment under Parametros and
 * installs MapClosure instances in modes 0 and 1 as its methods.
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
	public class MapConstructor : TypeConstructor
	{
		/// <summary>
		/// Defines functor as a new constructor. The constructor also binds RDoubleExpression in
		/// env.
		/// </summary>
		public static Flowable DefineMap(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new MapConstructor(env, globals));
		}


		/// <summary>
		/// Installs methods only when env is not yet initialized: mode 0 under ExpressionType and
		/// mode 1 under ResTo.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!(env.IsInitialized()))
			  {
				env.defineMethod(KablokSymbols.ExpressionType, new MapClosure(0,env, globals));
				env.defineMethod(KablokSymbols.ResTo, new MapClosure(1,env, globals));
			}
		}


		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Always succeeds, including on nil, so the empty stream is never returned by this
			// match.
			return BindMapSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindMapSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the whole of exp, up to nil, as a SegmentAtom under Parametros, and returns
			// the frame that was assigned back to cframe.
			return cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros,new SegmentAtom(exp,Compound.nil)));
		}


		/// <summary>
		/// Gives MathExp to the base and then registers itself under RDoubleExpression in e.
		/// </summary>
		public MapConstructor(Environment e, Globals g): base (KablokSymbols.MathExp)
		    { 
			env = e;
			globals = g;
			type = KablokSymbols.RDoubleExpression;
			e.defineVariable(KablokSymbols.RDoubleExpression,this);
		}
	}
}
