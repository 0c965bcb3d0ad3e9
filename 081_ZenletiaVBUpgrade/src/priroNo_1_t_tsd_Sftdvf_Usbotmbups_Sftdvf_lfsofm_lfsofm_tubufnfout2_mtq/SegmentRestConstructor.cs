/*
 * Defines a type constructor, built on StringBbxNextSegment, whose type is RStringExpression. A
 * match wraps the whole compound in a SegmentAtom bound to Parametros in a new frame. execbody
 * attaches the ExpressionType and ResTo methods as SegmentRestProcedure closures 0 and 1.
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
	public class SegmentRestConstructor
		:  TypeConstructor
	{
		public  static  Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			// Binds a new instance under functor and returns the result of defineVariable.
			return (Flowable) env.defineVariable(functor, (Flowable) new SegmentRestConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// The methods are registered only while env is not initialized. Ids 0 and 1 correspond
			// to the cases in SegmentRestProcedure.apply.
			if (!env.IsInitialized())
			{
				env.defineMethod(KablokSymbols.ExpressionType, (Flowable) new SegmentRestProcedure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, (Flowable) new SegmentRestProcedure(1, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// Starting from the empty frame means a match holds only the binding added below.
			Frame frame = PairFrame.nil;
			return this.MatchSegment(exp, exp, frame, env, globals);
		}
		
		public   Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// iseg and env are not used, and the assignment to cframe stays local. The returned
			// frame binds Parametros to the segment, with its rest set to Compound.nil. No input
			// is rejected here.
			return (Flowable) (cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Construction has a side effect on e: RStringExpression is bound to this instance.
		/// </summary>
		public SegmentRestConstructor(Environment e, Globals g) : base(KablokSymbols.StringBbxNextSegment)
		{
			this.env = e;
			this.globals = g;
			this.type = KablokSymbols.RStringExpression;
			e.defineVariable(KablokSymbols.RStringExpression, (Flowable) this);
		}
	}
}
