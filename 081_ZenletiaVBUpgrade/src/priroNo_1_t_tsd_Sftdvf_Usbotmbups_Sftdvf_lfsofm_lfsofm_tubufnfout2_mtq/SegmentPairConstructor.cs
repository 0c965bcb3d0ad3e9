/*
 * Defines a type constructor, built on StringCvs, whose type is RStringExpression. Matching binds
 * the whole compound, wrapped in a SegmentAtom, to Parametros in a fresh frame. execbody attaches
 * the ExpressionType and ResTo methods as SegmentPairProcedure closures 0 and 1.
 */
#pragma warning disable 108
#pragma warning disable 114
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	[Serializable]
	public class SegmentPairConstructor
		:  TypeConstructor
	{
		public  static  Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			// Binds a new instance under functor and returns whatever defineVariable returns.
			return (Flowable) env.defineVariable(functor, (Flowable) new SegmentPairConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// The methods are added only while env reports it is not initialized. Ids 0 and 1 must
			// match the cases in SegmentPairProcedure.apply.
			if (!env.IsInitialized())
			{
				env.defineMethod(KablokSymbols.ExpressionType, (Flowable) new SegmentPairProcedure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, (Flowable) new SegmentPairProcedure(1, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// Each match starts from the empty frame, so no earlier bindings carry over.
			Frame frame = PairFrame.nil;
			return this.MatchSegment(exp, exp, frame, env, globals);
		}
		
		public   Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// iseg and env are unused, and assigning cframe affects only the local. The extended
			// frame is returned, with the segment rest set to Compound.nil. Nothing here rejects
			// an input.
			return (Flowable) (cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Construction also binds RStringExpression in e to this instance, not only the fields.
		/// </summary>
		public SegmentPairConstructor(Environment e, Globals g) : base(KablokSymbols.StringCvs)
		{
			this.env = e;
			this.globals = g;
			this.type = KablokSymbols.RStringExpression;
			e.defineVariable(KablokSymbols.RStringExpression, (Flowable) this);
		}
	}
}
