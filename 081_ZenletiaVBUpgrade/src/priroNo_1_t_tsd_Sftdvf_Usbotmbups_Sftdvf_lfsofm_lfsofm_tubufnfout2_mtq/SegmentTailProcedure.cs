/*
 * Implements the ExpressionType and ResTo methods for SegmentTailConstructor as one closure class
 * switched on closureid. With no arguments, ResTo passes the Parametros value to the function
 * bound to StringFillResult. ExpressionType calls StringKeyword with no arguments. When arguments
 * are present, only exp decides the result.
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
	public class SegmentTailProcedure
		:  ClosureAtom
	{
		public   Flowable EvaluateResTo( Environment env, Globals globals)
		{
			// Parametros comes from SegmentTailConstructor.MatchSegment. Its value, crossAppended
			// with Compound.nil, is passed as the arguments, with exp as null.
			return (Flowable) env.lookupVariable(KablokSymbols.StringFillResult).apply((Flowable) env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil), null, globals);
		}
		public   Flowable EvaluateExpressionType( Environment env, Globals globals)
		{
			return (Flowable) env.lookupVariable(KablokSymbols.StringKeyword).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// 0 picks ExpressionType and 1 picks ResTo. With any other id, goOn and returnValue remain
		/// null and apply returns null.
		/// </summary>
		public int closureid = 0;
		public SegmentTailProcedure( int cid, Environment env, Globals globals) : base(env)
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
				// Only args equal to Compound.nil runs the body. It runs in this closure's env
				// adjoined with the head of an empty PairFrame.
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
			
			// Taken when arguments were supplied. CallXOperator gives the empty stream, any other
			// SymbolAtom is returned itself, and a non-symbol throws OutOfTheLanguageException.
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
			// The copy keeps closureid but uses the given env. The null globals is never read by
			// the constructor.
			return new SegmentTailProcedure(closureid, env, null);
		}
	}
}
