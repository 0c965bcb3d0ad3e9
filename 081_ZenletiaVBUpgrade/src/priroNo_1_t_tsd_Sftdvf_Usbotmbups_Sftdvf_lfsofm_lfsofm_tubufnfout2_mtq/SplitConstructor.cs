/*
 * Builds a type constructor whose match binds any compound, whole, as a segment under Parametros,
 * and whose method setup installs SplitClosure instances in modes 0 and 1.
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
	public class SplitConstructor : TypeConstructor
	{
		/// <summary>
		/// Defines functor as a new constructor. Constructing it also binds RDoubleExpression in
		/// env.
		/// </summary>
		public static Flowable DefineSplit(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SplitConstructor(env, globals));
		}


		/// <summary>
		/// Installs methods only on an uninitialized environment: mode 0 under ExpressionType and
		/// mode 1 under ResTo.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!(env.IsInitialized()))
			  {
				env.defineMethod(KablokSymbols.ExpressionType, new SplitClosure(0,env, globals));
				env.defineMethod(KablokSymbols.ResTo, new SplitClosure(1,env, globals));
			}
		}


		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Never reports a mismatch. Even nil produces a frame binding Parametros.
			return BindSplitSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindSplitSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Wraps exp, up to nil, in a SegmentAtom, then returns the extended frame after
			// assigning it back to cframe.
			return cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros,new SegmentAtom(exp,Compound.nil)));
		}


		/// <summary>
		/// Gives MathLog to the base, records env, globals and type, and registers itself under
		/// RDoubleExpression in e.
		/// </summary>
		public SplitConstructor(Environment e, Globals g): base (KablokSymbols.MathLog)
		    { 
			env = e;
			globals = g;
			type = KablokSymbols.RDoubleExpression;
			e.defineVariable(KablokSymbols.RDoubleExpression,this);
		}
	}
}
