/*
 * A Kablok closure that accepts exactly one argument and passes it, wrapped in a list, to the
 * function bound to standard-no-map.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class Crystal_CrystalReport_PrinterSelect : ClosureAtom
	{
		
		public Crystal_CrystalReport_PrinterSelect(Environment env)
			:base(env)
		{
		}

		/// <summary>
		/// For args (a), it binds --expr to a, adjoins that frame to the captured environment, and
		/// calls standard-no-map with (a) and a null expression.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment funcEnv = this.env;
			Flowable bindings = MatchArguments(args, funcEnv, globals);
			// A failed match returns the shared empty stream itself, so the check is by reference;
			// any count other than one throws.
			if (ReferenceEquals(bindings, KStream.theEmptyStream))
			{
				throw new Exception("Map out the language");
			}
			funcEnv = funcEnv.adjoin((Frame)bindings.getHead());

			return funcEnv.lookupVariable(CrystalReportSymbols.Symbols.StandardNoMap).apply(funcEnv.lookupVariable(CrystalReportSymbols.Symbols.Expr).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Only a one-element list matches. Both nil and (a b) give the empty stream, and env and
		/// globals are not read.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame0 = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				frame0 = frame0.addBinding(new Binding(CrystalReportSymbols.Symbols.Expr, exp.car));
				return frame0;
			}
			return KStream.theEmptyStream;
		}
	}
}
