/*
 * Implements the ExpressionType and ResTo methods for SegmentHeadConstructor as one closure class,
 * and closureid picks the body. With no arguments, ResTo passes the Parametros value to the
 * function bound to StringFormatResult. ExpressionType calls StringKeyword with no arguments. Any
 * argument falls through to a fallback that depends on exp.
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
	public class SegmentHeadProcedure
		:  ClosureAtom
	{
		public   Flowable EvaluateResTo( Environment env, Globals globals)
		{
			// Parametros is the name SegmentHeadConstructor.MatchSegment binds. Its value,
			// crossAppended with Compound.nil, is passed as the arguments, and exp is passed as
			// null.
			return (Flowable) env.lookupVariable(KablokSymbols.StringFormatResult).apply((Flowable) env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil), null, globals);
		}
		public   Flowable EvaluateExpressionType( Environment env, Globals globals)
		{
			return (Flowable) env.lookupVariable(KablokSymbols.StringKeyword).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// 0 selects ExpressionType and 1 selects ResTo. Any other value leaves goOn and
		/// returnValue null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		public SegmentHeadProcedure( int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnValue = null;
			Flowable goOn = null;
			switch (this.closureid)
			{
			case 1: 
				// Only an argument list equal to Compound.nil runs the body. It runs in this
				// closure's env adjoined with the head of an empty PairFrame.
				if (args == Compound.nil)
				{
					goOn = PairFrame.nil;
					returnValue = this.EvaluateResTo(this.env.adjoin((Frame)goOn.getHead()), globals);
				}
				else
				{goOn = KStream.theEmptyStream;}
				break;
			case 0: 
				if (args == Compound.nil)
				{
					goOn = PairFrame.nil;
					returnValue = this.EvaluateExpressionType(this.env.adjoin((Frame)goOn.getHead()), globals);
				}
				else
				{goOn = KStream.theEmptyStream;}
				break;
			}
			
			// When arguments were given: CallXOperator yields the empty stream, any other
			// SymbolAtom is returned unchanged, and anything else throws
			// OutOfTheLanguageException.
			if (goOn == KStream.theEmptyStream)
			{
				if (exp == KablokSymbols.CallXOperator)
				{returnValue = KStream.theEmptyStream;}
				else
				{
					if (exp is SymbolAtom)
					{returnValue = exp;}
					else
					{throw new OutOfTheLanguageException(exp);}
				}
			}
			return returnValue;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but uses the given env. globals goes in as null, and the
			// constructor does not use it.
			return new SegmentHeadProcedure(closureid, env, null);
		}
	}
}
