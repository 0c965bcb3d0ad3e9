/*
 * A callable closure that builds an environment from its call arguments and the environment it
 * captured, then passes that environment and the globals to z1415 and returns its result.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using System;
namespace Zenletia.VBUpgrade.Maps{
	[Serializable()]
	public partial class SSDataWidgets_B_ISSColumn_Locked: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment given here goes to the base closure and is read back as (this).env in
		/// apply.
		/// </summary>
		public SSDataWidgets_B_ISSColumn_Locked( Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env) { }
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// mmpat derives the environment from ExpressionSymbol, the call's args and the
			// captured environment.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(InterpreterSymbols.ExpressionSymbol, args, (this).env);
			// The result of apply is whatever z1415 returns for that environment and the globals.
			return  z1415(env, globals);
		}
	}
}
