/*
 * Builds a type constructor whose match accepts any compound and binds all of it as a segment
 * under Parametros. Its method setup installs JoinClosure instances, which read that binding, in
 * modes 0 and 1.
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
	public class JoinConstructor : TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new constructor. Constructing it also binds RDoubleExpression in env.
		/// </summary>
		public static Flowable DefineJoin(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new JoinConstructor(env, globals));
		}


		/// <summary>
		/// Installs methods only on an uninitialized environment: mode 0 under ExpressionType and
		/// mode 1 under ResTo.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!(env.IsInitialized()))
			  {
				env.defineMethod(KablokSymbols.ExpressionType, new JoinClosure(0,env, globals));
				env.defineMethod(KablokSymbols.ResTo, new JoinClosure(1,env, globals));
			}
		}


		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// This match never fails. Even nil produces a frame, so the empty-stream no-match
			// result never comes from here.
			return BindJoinSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindJoinSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Wraps exp, from its start up to nil, in a SegmentAtom bound to Parametros, then
			// stores the extended frame back into cframe and returns it.
			return cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros,new SegmentAtom(exp,Compound.nil)));
		}


		/// <summary>
		/// Gives MathLn to the base and registers the instance under RDoubleExpression in e.
		/// </summary>
		public JoinConstructor(Environment e, Globals g): base (KablokSymbols.MathLn)
		    { 
			env = e;
			globals = g;
			type = KablokSymbols.RDoubleExpression;
			e.defineVariable(KablokSymbols.RDoubleExpression,this);
		}
	}
}
