/*
 * Defines a type constructor, built on StringFormat, whose type is RStringExpression. Matching
 * wraps the whole compound in a SegmentAtom and binds it to Parametros in a fresh frame. execbody
 * attaches the ExpressionType and ResTo methods as SegmentHeadProcedure closures 0 and 1.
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
	public class SegmentHeadConstructor
		:  TypeConstructor
	{
		public  static  Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			// Binds a new instance under functor and returns whatever defineVariable returns.
			return (Flowable) env.defineVariable(functor, (Flowable) new SegmentHeadConstructor(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// The two methods are added only while env reports it is not initialized. Ids 0 and 1
			// must match the cases in SegmentHeadProcedure.apply.
			if (!env.IsInitialized())
			{
				env.defineMethod(KablokSymbols.ExpressionType, (Flowable) new SegmentHeadProcedure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, (Flowable) new SegmentHeadProcedure(1, env, globals));
			}
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// Matching always starts from the empty frame, so no earlier bindings carry over.
			Frame frame = PairFrame.nil;
			return this.MatchSegment(exp, exp, frame, env, globals);
		}
		
		public   Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// iseg and env are unused, and the assignment changes only the local cframe. The
			// result is the extended frame, with the segment's rest set to Compound.nil. No branch
			// here rejects an input.
			return (Flowable) (cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Besides setting the fields, construction binds RStringExpression in e to this instance.
		/// </summary>
		public SegmentHeadConstructor(Environment e, Globals g) : base(KablokSymbols.StringFormat)
		{
			this.env = e;
			this.globals = g;
			this.type = KablokSymbols.RStringExpression;
			e.defineVariable(KablokSymbols.RStringExpression, (Flowable) this);
		}
	}
}
